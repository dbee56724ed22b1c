 /*
  * Runs a single-shot System.Timers.Timer whose only effect is setting Setting.timerTick to true,
  * so other code polls that flag instead of handling events. Setting Enabled inside
  * InitializeTimer already starts the first countdown. InitializeTimer must run before Start or
  * Stop, which otherwise act on a null field.
  */
 using System.Timers;
 using System.Windows.Forms;
 
 namespace EasyFNSearch
 {
     internal static class TimerClass
     {
         private static System.Timers.Timer systemTimer;
         private static void OnTimerEvent(object source, ElapsedEventArgs e)
         {
             Setting.timerTick = true;
         }
         
         internal static void InitializeTimer()
         {
             // Create an instance of System.Timers.Timer.
             systemTimer = new System.Timers.Timer();
         
             // Enable.
             systemTimer.Enabled = true;
             // Not AutoReset
             systemTimer.AutoReset = false;
             // Set interval.
             systemTimer.Interval = Setting.TimerInterval;
             // Associate with onTimerEvent delegate.
             systemTimer.Elapsed += new ElapsedEventHandler(OnTimerEvent);
         }
         // Start.
         internal static void Start()
         {
             // With AutoReset off, each Start yields one Elapsed event after Setting.TimerInterval
             // ms, raised on a thread-pool thread.
             systemTimer.Start();
         }
         // Stop.
         internal static void Stop()
         {
             systemTimer.Stop();
         }
     }
 }
