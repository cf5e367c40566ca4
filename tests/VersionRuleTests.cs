using RegistrationAPI_Tester;
using Xunit;

namespace DiagnoseMobile.Tests
{
    public class VersionRuleTests
    {
        [Theory]
        [InlineData("1.0.0.0", "1.0.1.0", true)]
        [InlineData("1.0.0.0", "2.0.0.0", false)]
        [InlineData("1.2.0.0", "1.1.0.0", false)]
        [InlineData("", "1.0.1.0", false)]
        public void ServiceIsOutOfDateOnlyForANewerVersionOfTheSameMajor(string local, string online, bool outOfDate)
        {
            Assert.Equal(outOfDate, MainForm.IsLocalServiceVersionOutOfDate(local, online));
        }
    }
}
