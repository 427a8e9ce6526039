/*
 * Wraps SetThreadExecutionState so a meeting can keep the system and display awake and later
 * release that request.
 */
using System.Runtime.InteropServices;

namespace SelmeVex.Utils
{
    /// <summary>
    /// 会议中阻止系统休眠和关闭显示器
    /// </summary>
    class WinSleepCtr
    {
        private const uint ES_SYSTEM_REQUIRED = 0x00000001;
        private const uint ES_DISPLAY_REQUIRED = 0x00000002;
        private const uint ES_CONTINUOUS = 0x80000000;

        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// true: 保持屏幕常亮；false: 恢复系统的休眠策略
        /// </summary>
        public static void SleepCtr(bool keepAwake)
        {
            if (keepAwake)
            {
                // With ES_CONTINUOUS the flags persist for the calling thread until its next call,
                // so the false call has to come from the same thread.
                SetThreadExecutionState(ES_CONTINUOUS | ES_DISPLAY_REQUIRED | ES_SYSTEM_REQUIRED);
            }
            else
            {
                // ES_CONTINUOUS alone clears this thread's earlier flags, so normal sleep and
                // display timeouts apply again.
                SetThreadExecutionState(ES_CONTINUOUS);
            }
        }
    }
}
