// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: tools (log upload, time conversion)
// and the SDK's JCDevice/Entity modules, which the app only names in using directives.
using System;
using System.IO;

namespace JCSDK
{
    public static class JCTool
    {
        public static class JCLog
        {
            /// <summary>"Uploads" the text: it is stored as a file under the data folder (or the temp folder); the callback gets whether that worked.</summary>
            public static void uploadLog(string msg, Action<bool> callback = null)
            {
                bool ok;
                try
                {
                    string dir = Path.Combine(Cloud.DataDir ?? Path.GetTempPath(), "uploaded-logs");
                    Directory.CreateDirectory(dir);
                    File.WriteAllText(Path.Combine(dir, "log-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Cloud.Digits(4) + ".txt"), msg ?? "");
                    ok = true;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    Cloud.Log("log upload failed: " + e.Message);
                    ok = false;
                }
                if (callback != null)
                {
                    Cloud.Later(() => callback(ok));
                }
            }
        }

        public static class JCUtils
        {
            /// <summary>Seconds since 1970-01-01 UTC.</summary>
            public static long ConvertDateTimeInt(DateTime time)
            {
                return new DateTimeOffset(time).ToUnixTimeSeconds();
            }
        }
    }

    public static class JCDevice
    {
    }

    public static class Entity
    {
    }
}
