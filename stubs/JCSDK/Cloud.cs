// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: the "cloud" side kept locally.
// Accounts and reserved meetings live in one JSON file in the data folder given to JCClient.create;
// started meetings and verification codes live in memory for the process. Answers to requests are
// posted to the caller's dispatcher, so they arrive after the request returned its operation id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Threading;
using Newtonsoft.Json;

namespace JCSDK
{
    internal static class Cloud
    {
        internal class Account
        {
            public string Password;
            public Dictionary<string, string> Properties = new Dictionary<string, string>();
        }

        internal class Reserve
        {
            public JCConference.JCConferenceReserveInfo Info;
            public long Created;
            public long Updated;
        }

        internal class Removed
        {
            public string ConfNumber;
            public long Time;
        }

        internal class Data
        {
            public Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
            public List<Reserve> Reserves = new List<Reserve>();
            public List<Removed> RemovedReserves = new List<Removed>();
        }

        internal class AuthCode
        {
            public string Code;
            public JCAccount.JCRequestAuthCodeType Type;
            public DateTime Sent;
        }

        internal const string StoreFileName = "jcsdk-cloud.json";
        internal const string LogFileName = "jcsdk.log";
        internal static readonly TimeSpan AuthCodeLifetime = TimeSpan.FromMinutes(5);
        internal static readonly TimeSpan AuthCodeInterval = TimeSpan.FromSeconds(60);

        private static readonly object _lock = new object();
        private static readonly Random _random = new Random();
        private static int _lastOperationId;
        private static Data _data;

        internal static string DataDir { get; private set; }
        internal static readonly Dictionary<string, AuthCode> AuthCodes = new Dictionary<string, AuthCode>();
        internal static readonly Dictionary<string, JCConference.JCConferenceInfo> StartedMeetings = new Dictionary<string, JCConference.JCConferenceInfo>();

        internal static void Open(string dataDir)
        {
            lock (_lock)
            {
                DataDir = dataDir;
                Directory.CreateDirectory(dataDir);
                string path = Path.Combine(dataDir, StoreFileName);
                _data = File.Exists(path) ? JsonConvert.DeserializeObject<Data>(File.ReadAllText(path)) : new Data();
            }
        }

        internal static bool IsOpen { get { return _data != null; } }

        /// <summary>Runs f on the store under the lock and writes the file back afterwards.</summary>
        internal static T Change<T>(Func<Data, T> f)
        {
            lock (_lock)
            {
                T result = f(_data);
                File.WriteAllText(Path.Combine(DataDir, StoreFileName), JsonConvert.SerializeObject(_data, Formatting.Indented));
                return result;
            }
        }

        internal static T Read<T>(Func<Data, T> f)
        {
            lock (_lock)
            {
                return f(_data);
            }
        }

        internal static int NextOperationId()
        {
            return Interlocked.Increment(ref _lastOperationId);
        }

        /// <summary>Delivers an answer later on the dispatcher of the thread making the request.</summary>
        internal static void Later(Action answer)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, answer);
        }

        internal static string Digits(int count)
        {
            lock (_random)
            {
                char[] c = new char[count];
                for (int i = 0; i < count; i++)
                {
                    c[i] = (char)('0' + (i == 0 ? _random.Next(1, 10) : _random.Next(10)));
                }
                return new string(c);
            }
        }

        internal static long NowMs()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        internal static void Log(string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text;
            System.Diagnostics.Trace.WriteLine("JCSDK: " + line);
            if (DataDir != null)
            {
                lock (_lock)
                {
                    File.AppendAllText(Path.Combine(DataDir, LogFileName), line + Environment.NewLine);
                }
            }
        }
    }
}
