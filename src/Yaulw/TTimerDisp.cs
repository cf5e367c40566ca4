using System.Threading;
using System.Timers;

namespace Yaulw.Thread
{
    /// <summary>
    /// A System.Timers.Timer whose Elapsed event is dispatched onto the thread that created it,
    /// with the timer itself as the sender
    /// </summary>
    public class TTimerDisp
    {
        private readonly System.Timers.Timer Timer;
        private readonly SynchronizationContext CreatorContext;
        private readonly ElapsedEventHandler Handler;

        public TTimerDisp(ElapsedEventHandler handler, int intervalMs, bool bStartNow)
        {
            Handler = handler;
            CreatorContext = SynchronizationContext.Current;
            Timer = new System.Timers.Timer(intervalMs);
            Timer.Elapsed += Timer_Elapsed;
            Timer.Enabled = bStartNow;
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (CreatorContext == null)
                Handler(Timer, e);
            else
                CreatorContext.Post(delegate { Handler(Timer, e); }, null);
        }

        public void Stop()
        {
            Timer.Stop();
        }
    }
}
