using System.Diagnostics;
using System.Reflection;

namespace ZalvoRio.Util
{
    public static class ApplicationRunningHelper
    {
        /// <summary>
        /// True while another copy of this program runs, found by process name as fmMain_Load
        /// does.
        /// </summary>
        public static bool AlreadyRunning_for_timer()
        {
            return Process.GetProcessesByName(Assembly.GetExecutingAssembly().GetName().Name).Length > 1;
        }
    }
}
