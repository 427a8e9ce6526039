/*
 * Static front end over the shared JCManager and JCConfManager for logging in, starting,
 * scheduling and joining meetings, with results broadcast as Messenger messages under the string
 * tokens declared at the top. Initialize must run first: it creates the dump folder, initializes
 * the shared manager, and on success hooks login and logout callbacks plus a process-wide crash
 * handler. StartMeeting allows one reservation at a time by holding its operation id until
 * onReserveEvent receives the matching event. That handler then either refreshes the reserved list
 * and posts a scheduling notice, or opens a conference window for an instant meeting. On a crash
 * the handler writes exception and stack text to a dump file, then starts a log upload that
 * records its success in the application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using PelleLin.Src.Conference;
using PelleLin.Src.Conference.Main;
using PelleLin.Src.CustomControls;
using static JCSDK.JCConference;
using SelmeVex;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static JCSDK.JCTool;
using System.Diagnostics;
using System.IO;
using Zenvato.Mtc;

namespace PelleLin
{
    public class JCMeetingManager
    {
        //messenger key
        public static readonly string MessengerKey = "JCMeetingManager";

        //登陆回调
        public static readonly string LoginCallback = "LoginCallback";

        public static readonly string LogoutCallback = "LogoutCallback";

        //建议回调
        public static readonly string GoSuggestion = "GoSuggestion";

        //请求联系人
        public static readonly string RequestContact = "RequestContact";

        //联系人响应
        public static readonly string ResponseContact = "ResponseContact";

        //联系人字典中的key
        public static readonly string ContactId = "Id";
        public static readonly string ContactName = "Name";
        public static readonly string ContactPortrait = "Portrait";

        //创建会议消息推送
        public static readonly string CreateMeetingNotify = "CreateMeetingNotify";

        /// <summary>
        /// Set by Initialize to logDir plus \log\dump; the crash handler, which only Initialize
        /// registers, writes its files there.
        /// </summary>
        private static string _dumpFileDir;
        /// <summary>
        /// Changed only by the onLogin and onLogout callbacks, so it reflects the last reported
        /// result rather than the last call made.
        /// </summary>
        private static bool _isLogined = false;
        //创建会议回调
        public static readonly string StartMeetingCallback = "StartMeetingCallback";
        public static readonly string StartMeetingFailCallback = "StartMeetingFailCallback";

        /// <summary>
        /// 记录是否在创建预约会议，只有是预约会议才会推送消息到保存通知
        /// </summary>
        private static bool _createReserveMeeting;
        /// <summary>
        /// -1 means no reservation is pending; StartMeeting refuses while any other value is held,
        /// and onReserveEvent resets it when the matching event arrives.
        /// </summary>
        private static int _reserveOperationId = -1;
        /// <summary>
        /// Kept so the success handler can copy the server-assigned conference number into it and
        /// send the notice with the original member list and title.
        /// </summary>
        private static JCConferenceReserveInfo _reserveInfo;
        /// <summary>
        /// Stored so the same delegate instance can be removed again; null means not currently
        /// subscribed.
        /// </summary>
        private static JCConfManager.OnReserveEvent _reserveEvent;

        /// <summary>
        /// Stops repeated Initialize calls from adding the crash handler more than once; Destroy
        /// does not reset it.
        /// </summary>
        private static bool _addException = false;
        /// <summary>
        /// Captured when the class's static fields are initialized; the crash handler compares the
        /// current thread with it.
        /// </summary>
        private static readonly Thread MainThread = Thread.CurrentThread;


        /// <summary>
        /// Stored so removeCallback can unsubscribe the same delegate instances that addCallback
        /// added.
        /// </summary>
        private static SelmeVex.JCManager.DgOnLogin _onLogin;
        private static SelmeVex.JCManager.DgOnLogout _onLogout;

        #region 登陆及会议相关方法
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="app"></param>
        /// <param name="logDir">日志路径</param>
        public static bool Initialize(Application app, string logDir)
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "Initialize logDir:" + logDir);
            var logPath = logDir;
            _dumpFileDir = logPath + @"\log\dump";
            if (!Directory.Exists(_dumpFileDir))
            {
                Directory.CreateDirectory(_dumpFileDir);
            }
            var result = JCManager.Shared().Initialize(app, logPath);

            // On a failed initialization neither the crash handler nor the login and logout
            // callbacks are hooked.
            if (result)
            {
                if (!_addException)
                {
                    _addException = true;
                    AppDomain.CurrentDomain.UnhandledException += Current_DispatcherUnhandledException;
                }
                addCallback();
            }
            return result;
        }

        public static void Destroy()
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "Destroy");
            JCManager.Shared().Destroy();
            // Only the login and logout callbacks are removed; the crash handler stays registered.
            removeCallback();
        }

        public static bool IsLogined
        {
            get { return _isLogined; }
        }

        /// <summary>
        /// userId   用户ID, 为空则为匿名登陆
        /// displayName   显示名
        /// server 服务器地址
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="displayName"></param>
        /// <param name="server"></param>
        public static void Login(string userId, string displayName, string server)
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "Login");
            // The display name is not passed to the login call; an empty string goes in the second
            // argument, and the name is stored separately on PeldaBexName afterwards.
            JCManager.Shared().Login(userId, "", server);
            JCManager.Shared().PeldaBexName = displayName;
        }

        public static void Logout()
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "Logout");
            // The outcome arrives later through onLogout.
            JCManager.Shared().Client.logout();
        }

        /// <summary>
        /// minutes:如果为0则创建即时会议,其他则为预约会议时间
        /// </summary>
        /// <param name="minutes"></param>
        /// <param name="title"></param>
        /// <param name="members"></param>
        /// <returns></returns>
        public static bool StartMeeting(int minutes, string title, List<Dictionary<string, string>> members)
        {
            // Only instant meetings are refused while a conference window is open; scheduled ones
            // may still be created.
            if (minutes == 0 && ConferenceWindow.CurrentWindow() != null)
            {
                JCMessageBox.ShowPassive(null, "正在会议中", "提示", "确定");
                return false;
            }
            // A reservation is still awaiting its event, so a second one is refused.
            if (_reserveOperationId != -1)
            {
                return false;
            }
            // Subscribed lazily here and removed again in onReserveEvent, so each reservation
            // resubscribes.
            if (_reserveEvent == null)
            {
                _reserveEvent = new JCConfManager.OnReserveEvent(onReserveEvent);
                JCConfManager.Shared.ReserveEvent += _reserveEvent;
            }

            // Any minutes value of zero or below counts as an instant meeting; for example -5 also
            // starts now, because GetReserveInfo only adds a delay for positive values.
            if (minutes > 0)
            {
                _createReserveMeeting = true;
            }
            else
            {
                _createReserveMeeting = false;
            }
            _reserveInfo = GetReserveInfo(minutes, title, members);
            _reserveOperationId = JCConfManager.Shared.Conference.Reserve(_reserveInfo);
            // True only for a positive operation id; the id is stored whatever value Reserve
            // returns.
            return _reserveOperationId > 0;
        }

        private static JCConferenceReserveInfo GetReserveInfo(int minutes, string title, List<Dictionary<string, string>> members)
        {
            JCConferenceReserveInfo reserveInfo = new JCSDK.JCConference.JCConferenceReserveInfo();
            List<JCConferenceReserveMember> membersList = new List<JCConferenceReserveMember>();

            // 主席成员（自己）
            JCSDK.JCConference.JCConferenceReserveMember me = new JCSDK.JCConference.JCConferenceReserveMember();
            // The caller is always the first member and the only chairman; SendReserveNotify's
            // fallback title depends on this order.
            me.Identify = JCManager.Shared().Client.userId;
            me.Username = JCManager.Shared().GetPeldaBexName(JCManager.Shared().Client.displayName);
            me.Chairman = true;
            membersList.Add(me);

            if (members != null)
            {
                foreach (Dictionary<string, string> item in members)
                {
                    // The indexer throws if a dictionary lacks the Id or Name key; repeated ids
                    // are not filtered and are added once per occurrence.
                    string identify = item[ContactId];
                    if (string.IsNullOrEmpty(identify)
                        || identify.Equals(JCManager.Shared().Client.userId))
                    {
                        // 不添加自己
                        continue;
                    }
                    JCSDK.JCConference.JCConferenceReserveMember member = new JCSDK.JCConference.JCConferenceReserveMember();
                    member.Identify = identify;
                    string name = item[ContactName];
                    // An empty or null name falls back to the id.
                    member.Username = string.IsNullOrEmpty(name) ? identify : name;
                    member.Chairman = false;

                    membersList.Add(member);
                }
            }

            reserveInfo.Members = membersList;

            // Start time is in seconds, then scaled to milliseconds; for example minutes = 30 adds
            // 1800 seconds before the result is multiplied by 1000.
            long startTime = JCUtils.ConvertDateTimeInt(DateTime.Now);
            if (minutes > 0)
            {
                // 延迟几分种开始
                startTime += minutes * 60;
            }
            reserveInfo.StartTime = startTime * 1000;
            // Duration, media type and member cap are fixed values and do not depend on the
            // arguments.
            reserveInfo.Duration = 120;
            reserveInfo.MediaType = JCSDK.JCConference.JCConferenceReserveInfoMediaType.JCConferenceReserveInfoMediaTypeAudio;
            reserveInfo.MemberMaxCount = 264;
            reserveInfo.Title = title;
            return reserveInfo;
        }

        private static void onReserveEvent(int operationId, bool succ, int reason, JCSDK.JCConference.JCConferenceReserveInfo info)
        {
            // Events for other reservation operations are ignored, so the subscription stays in
            // place until this one answers.
            if (_reserveOperationId != operationId)
            {
                return;
            }
            if (_reserveEvent != null)
            {
                // Unsubscribing before any branch runs means the next StartMeeting attaches a
                // fresh handler.
                JCConfManager.Shared.ReserveEvent -= _reserveEvent;
                _reserveEvent = null;
            }
            _reserveOperationId = -1;

            if (succ)
            {
                if (_createReserveMeeting)
                {
                    // 更新预约会议列表
                    JCConfManager.Shared.RefreshReservedConf();
                    GetMessenger().Send<string>(info.ConfNumber, JCMeetingManager.StartMeetingCallback);
                    // The stored request, not the event's info, is completed with the conference
                    // number and used for the notice, so the notice carries the members and title
                    // that were requested.
                    _reserveInfo.ConfNumber = info.ConfNumber;
                    SendReserveNotify(_reserveInfo);
                }
                else
                {
                    // If a window opened while the reservation was pending, nothing further
                    // happens and no success message is sent.
                    if (ConferenceWindow.CurrentWindow() == null)
                    {
                        ConferenceWindow confWindow = new ConferenceWindow();
                        confWindow.Show();
                        confWindow.CreateConf(info.ConfNumber, "", JCManager.Shared().GetPeldaBexName(JCManager.Shared().Client.displayName), false, 64, 0);
                        confWindow.SendMessengerWhenStartMeeting = true;
                    }
                }
            }
            else
            {
                // The failure reason is not forwarded; receivers get an empty string under the
                // failure token.
                GetMessenger().Send<string>("", JCMeetingManager.StartMeetingFailCallback);
            }
        }

        public static bool JoinMeeting(string confNum)
        {
            if (string.IsNullOrEmpty(confNum))
            {
                return false;
            }
            // Unlike StartMeeting, joining is refused whenever any conference window is open.
            if (ConferenceWindow.CurrentWindow() != null)
            {
                JCMessageBox.ShowPassive(null, "正在会议中", "提示", "确定");
                return false;
            }
            ConferenceWindow confWindow = new ConferenceWindow();
            confWindow.Show();
            confWindow.CreateConf(confNum, "", JCManager.Shared().GetPeldaBexName(JCManager.Shared().Client.displayName), false, 64, 0);
            return true;
        }
        #endregion

        internal static Messenger GetMessenger()
        {
            // 宿主没有注册时由这里注册，没人接收的消息直接丢掉
            if (!SimpleIoc.Default.IsRegistered<Messenger>(MessengerKey))
            {
                // Registered here only when the host has not registered one; messages sent with no
                // registered recipient are simply not received.
                SimpleIoc.Default.Register(() => new Messenger(), MessengerKey);
            }
            return SimpleIoc.Default.GetInstance<Messenger>(MessengerKey);
        }

        internal static void SendReserveNotify(JCConferenceReserveInfo info)
        {
            if (info == null)
            {
                return;
            }

            JObject jp = new JObject();
            jp.Add("channel", "JF");
            jp.Add("meetingid", info.ConfNumber);
            // StartTime is in milliseconds, as set by GetReserveInfo.
            jp.Add("datetime", info.StartTime);
            JArray openIdAry = new JArray();
            // Every member's id is included, and the chairman comes first, since GetReserveInfo
            // adds the caller ahead of the others.
            foreach (JCConferenceReserveMember member in info.Members)
            {
                openIdAry.Add(member.Identify);
            }
            jp.Add("openids", openIdAry);
            string title = info.Title;
            // With no title, up to the first three usernames are joined with a full-width comma;
            // for example members A, B, C and D give "A，B，C", because the loop breaks after index
            // 2.
            if (string.IsNullOrEmpty(title))
            {
                // 使用会议人员作为标题
                for (int i = 0; i < info.Members.Count; i++)
                {
                    JCConferenceReserveMember member = info.Members[i];
                    if (i == 0)
                    {
                        title = member.Username;
                    }
                    else
                    {
                        title = title + "，" + member.Username;
                    }
                    if (i == 2)
                    {
                        // 最多三人
                        break;
                    }
                }
            }
            jp.Add("summary", title);

            string sendResult = JsonConvert.SerializeObject(jp);
            GetMessenger().Send<string>(sendResult, CreateMeetingNotify);
        }

        /// <summary>
        /// 异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Current_DispatcherUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var setting = SelmeVex.Properties.Settings.Default;
            // 先标记为未上传
            setting.Uploaded = false;
            setting.Save();

            StringBuilder builder = new StringBuilder();
            Exception ex = e.ExceptionObject as Exception;
            // Walks the inner-exception chain, so each nested exception adds its own type, message
            // and stack block.
            while (ex != null)
            {
                builder.Append(string.Format("Exception: {0}\r\n", ex.GetType()));
                builder.Append(string.Format("Message: {0}\r\n", ex.Message));
                builder.Append(string.Format("StackTrace: {0}\r\n", ex.StackTrace));
                ex = ex.InnerException;
            }

            StringBuilder currBuilder = new StringBuilder();
            currBuilder.Append("~~~~~~~~~~~~~~~~~~~~\r\n");
            currBuilder.Append("Current Thread Stacktrace:\r\n");
            // Captures the handler thread's own stack with file information; the frame equal to
            // frame 0, the handler itself, is left out.
            var stack = new StackTrace(true);
            foreach (var f in stack.GetFrames())
            {
                if (f == stack.GetFrame(0))
                {
                    continue;
                }
                currBuilder.Append(string.Format("File:{0} ", f.GetFileName()));
                currBuilder.Append(string.Format("Method:{0} ", f.GetMethod()));
                currBuilder.Append(string.Format("L:{0} ", f.GetFileLineNumber()));
                currBuilder.Append(string.Format("C:{0}\r\n", f.GetFileColumnNumber()));
            }

            StringBuilder mainBuilder = new StringBuilder();
            // This section is added only when the handler runs on a thread other than the one
            // stored in MainThread.
            if (!ReferenceEquals(Thread.CurrentThread, MainThread))
            {
                mainBuilder.Append("~~~~~~~~~~~~~~~~~~~~\r\n");
                mainBuilder.Append("Main Thread Stacktrace:\r\n");
                stack = new StackTrace(true);
                foreach (var f in stack.GetFrames())
                {
                    if (f == stack.GetFrame(0))
                    {
                        continue;
                    }
                    mainBuilder.Append(string.Format("File:{0} ", f.GetFileName()));
                    mainBuilder.Append(string.Format("Method:{0} ", f.GetMethod()));
                    mainBuilder.Append(string.Format("L:{0} ", f.GetFileLineNumber()));
                    mainBuilder.Append(string.Format("C:{0}\r\n", f.GetFileColumnNumber()));
                }
            }

            // The name holds the local time down to milliseconds, which keeps crashes in separate
            // files unless they fall in the same millisecond.
            string file = string.Format(@"UI-{0:yyyyMMddHHmmssfff}.csdmp", DateTime.Now);
            using (StreamWriter wrt = new StreamWriter(File.Create(string.Format("{0}\\{1}", _dumpFileDir, file))))
            {
                wrt.Write(builder.ToString() + currBuilder.ToString() + mainBuilder.ToString());
            }

            // The upload completes through its callback, and Uploaded is set back to true only
            // when that result is true.
            JCLog.uploadLog("系统奔溃", result =>
            {
                if (result)
                {
                    setting.Uploaded = true;
                    setting.Save();
                }
            });
        }

        private static DateTime GetPEBuildTime()
        {
            string filePath = Assembly.GetCallingAssembly().Location;
            // Only the first 2048 bytes of the assembly file are read, so both offsets read below
            // must fall inside this buffer or BitConverter throws.
            byte[] b = new byte[2048];
            System.IO.Stream s = null;
            try
            {
                s = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                s.Read(b, 0, 2048);
            }
            finally
            {
                if (s != null)
                {
                    s.Close();
                }
            }
            // The 32-bit value at 0x3c is used as an offset into the buffer, and the 32-bit value
            // eight bytes past it is read as seconds since 1970.
            int i = System.BitConverter.ToInt32(b, 0x3c);
            int second = System.BitConverter.ToInt32(b, i + 8);
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0);
            dt = dt.AddSeconds(second);
            // Only the whole-hour part of the UTC offset is added; for example an offset of +5:30
            // adds 5 hours.
            dt = dt.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dt).Hours);
            return dt;
        }

        private static void addCallback()
        {
            // The null checks make repeated calls subscribe only once; removeCallback clears the
            // fields so a later Initialize subscribes again.
            if (_onLogin == null)
            {
                _onLogin = onLogin;
                JCManager.Shared().dgOnLogin += _onLogin;
            }
            if (_onLogout == null)
            {
                _onLogout = onLogout;
                JCManager.Shared().dgOnLogout += _onLogout;
            }
        }

        private static void removeCallback()
        {
            if (_onLogin != null)
            {
                JCManager.Shared().dgOnLogin -= _onLogin;
                _onLogin = null;
            }
            if (_onLogout != null)
            {
                JCManager.Shared().dgOnLogout -= _onLogout;
                _onLogout = null;
            }
        }

        private static void onLogin(bool result, JCSDK.JCClient.JCClientReason reason)
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "onLogin result:" + result + ", reason:" + reason);
            // A failed login also clears the flag, and the raw result is forwarded under
            // LoginCallback.
            _isLogined = result;
            GetMessenger().Send<bool>(result, LoginCallback);
        }

        private static void onLogout(JCSDK.JCClient.JCClientReason reason)
        {
            MtcUtil.Mtc_AnyLogInfoStr("JCMeetingManager", "onLogout reason:" + reason);
            _isLogined = false;
            // The message is always true, whatever reason was reported.
            GetMessenger().Send<bool>(true, LogoutCallback);
        }
    }
}
