using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Threading;
using JCSDK;
using SelmeVex.Src;
using static JCSDK.JCAccount;

namespace SelmeVex.Tests
{
    /// <summary>
    /// The app as App.OnStartup starts it, on a UI thread of its own whose Dispatcher receives the SDK's
    /// answers; user data, settings and the engine's provision live in app-data beside the tests, emptied each run.
    /// App starts through PelleLin.JCMeetingManager.Initialize, which runs JCManager.Initialize and adds its login
    /// listeners. Both take the WPF Application (PresentationFramework, absent under Mono) only for its Dispatcher,
    /// so this does what they do with the UI thread's Dispatcher instead. Left out, as they
    /// can't load under Mono: JMMeetingManager.Init (its List&lt;JMMeeting&gt;; JMMeeting holds WPF fields) and
    /// JMSetting.Shard() (JMSetting holds its SettingWindow).
    /// </summary>
    static class TestApp
    {
        public static readonly string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "app-data");
        private static readonly Dispatcher Ui;
        private static readonly Lazy<bool> Started = new Lazy<bool>(Start);
        private static Exception _uiError;
        private static int _lastNumber;

        static TestApp()
        {
            if (Directory.Exists(DataDir))
            {
                Directory.Delete(DataDir, true);
            }
            Environment.SetEnvironmentVariable("MTC_STUB_DIR", Path.Combine(DataDir, "mtc"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(DataDir, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(DataDir, "data"));
            var ready = new ManualResetEventSlim();
            Dispatcher ui = null;
            var thread = new Thread(() =>
            {
                ui = Dispatcher.CurrentDispatcher;
                ui.UnhandledException += (s, e) => { _uiError = e.Exception; e.Handled = true; };
                ready.Set();
                Dispatcher.Run();
            }) { IsBackground = true };
            thread.Start();
            ready.Wait();
            Ui = ui;
        }

        private static bool Start()
        {
            OnUi(() =>
            {
                JCManager manager = JCManager.Shared();
                Set(manager, "_dispatcher", Dispatcher.CurrentDispatcher);
                Set(manager, "_dataDir", DataDir);
                typeof(JCManager).GetProperty("Client").SetValue(manager, JCClient.create(DataDir, manager));
                var onMediaEvent = (Action<int, string>)Delegate.CreateDelegate(typeof(Action<int, string>), manager, "OnMediaEvent");
                typeof(JCManager).GetProperty("MediaDevice").SetValue(manager, JCMediaDevice.create(manager.Client, onMediaEvent));
                manager.CameraDevices = manager.MediaDevice.cameraDevices;
                typeof(PelleLin.JCMeetingManager).GetMethod("addCallback", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                var accountManager = JCAccountManager.Shared;
            });
            return true;
        }

        private static void Set(object o, string field, object value)
        {
            o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>Runs the action on the UI thread and returns when it has run.</summary>
        public static void Run(Action action)
        {
            _ = Started.Value;
            OnUi(action);
        }

        // Mono's Dispatcher.Invoke from another thread runs the action but does not return: BeginInvoke and wait.
        private static void OnUi(Action action)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Ui.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                }));
                done.Wait();
            }
            if (error != null)
            {
                throw new InvalidOperationException("on the UI thread: " + error.Message, error);
            }
        }

        /// <summary>Runs request on the UI thread and waits (10 s at most) for it to call answer.</summary>
        public static T Ask<T>(Action<Action<T>> request)
        {
            T result = default(T);
            using (var done = new ManualResetEventSlim())
            {
                Run(() => request(r => { result = r; done.Set(); }));
                if (!done.Wait(TimeSpan.FromSeconds(10)))
                {
                    throw new TimeoutException("no answer", _uiError);
                }
            }
            return result;
        }

        /// <summary>A phone account name not used before in this run.</summary>
        public static string NewAccount()
        {
            return "+86139" + Interlocked.Increment(ref _lastNumber).ToString("D8");
        }

        /// <summary>Requests a code for the account as SignUpLoginControl does and reads it from the stand-in's "SMS" log.</summary>
        public static string RequestCode(string account, JCRequestAuthCodeType type)
        {
            bool sent = Ask<bool>(answer =>
            {
                JCAccountManager.RequestAuthCode handler = null;
                handler = (id, ok, reason) => { JCAccountManager.Shared.RequestAuthCodeEvent -= handler; answer(ok); };
                JCAccountManager.Shared.RequestAuthCodeEvent += handler;
                JCAccountManager.Shared.Account.RequestAuthCode(type, JCAccountType.Phone, account, null, null);
            });
            string log = File.ReadAllText(Path.Combine(DataDir, "jcsdk.log"));
            return sent ? Regex.Matches(log, Regex.Escape(account) + @" \(\w+\): verification code (\d+)").Cast<Match>().Last().Groups[1].Value : null;
        }

        /// <summary>Registers the account with the code sent for it; the RegisterEvent's answer.</summary>
        public static bool Register(string account, string code, string password)
        {
            return Ask<bool>(answer =>
            {
                JCAccountManager.Register handler = null;
                handler = (id, ok, reason) => { JCAccountManager.Shared.RegisterEvent -= handler; answer(ok); };
                JCAccountManager.Shared.RegisterEvent += handler;
                JCAccountManager.Shared.Account.RegisterAccount(JCAccountType.Phone, code, account, password);
            });
        }

        public static string SignUp(string password)
        {
            string account = NewAccount();
            Register(account, RequestCode(account, JCRequestAuthCodeType.Register), password);
            return account;
        }

        /// <summary>Phone login as SignUpLoginControl does it, after logging out; OnLoginEvent's answer.</summary>
        public static Tuple<bool, JCClient.JCClientReason> Login(string account, string password)
        {
            Logout();
            return LoginBy(() => JCManager.Shared().PhoneNumberLogin(account, password, false));
        }

        /// <summary>Starts a login on the UI thread; OnLoginEvent's answer.</summary>
        public static Tuple<bool, JCClient.JCClientReason> LoginBy(Func<bool> start)
        {
            return Ask<Tuple<bool, JCClient.JCClientReason>>(answer =>
            {
                JCManager.LoginEvent handler = null;
                handler = (ok, reason) => { JCManager.Shared().OnLoginEvent -= handler; answer(Tuple.Create(ok, reason)); };
                JCManager.Shared().OnLoginEvent += handler;
                start();
            });
        }

        /// <summary>Logs out as MainEntryControl does, if logged in.</summary>
        public static void Logout()
        {
            Ask<bool>(answer =>
            {
                if (JCManager.Shared().Client.state == JCClient.JCClientState.Idle)
                {
                    answer(true);
                    return;
                }
                Action<JCClient.JCClientReason> handler = null;
                handler = reason => { JCManager.Shared().OnLogoutEvent -= handler; answer(true); };
                JCManager.Shared().OnLogoutEvent += handler;
                JCManager.Shared().Client.logout();
            });
        }
    }
}
