using System;
using System.Linq;

namespace Yaulw.Assembly
{
    public static class AssemblyW
    {
        /// <summary>
        /// The assemblies of this program
        /// </summary>
        public enum AssemblyST
        {
            DiagnoseMobile
        }

        public static class SpecializedAssemblyInfo
        {
            /// <summary>
            /// The full path of the loaded assembly of that name
            /// </summary>
            public static string GetAssemblyFileNameNPath(AssemblyST assembly)
            {
                return AppDomain.CurrentDomain.GetAssemblies()
                    .First(a => a.GetName().Name == assembly.ToString())
                    .Location;
            }
        }
    }
}
