// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: the client (login/logout against the
// stand-in's account store). The logged-in user is recorded in the engine through Zenvato.Mtc.
using System;
using Zenvato.Mtc;

namespace JCSDK
{
    public class JCClient
    {
        public enum JCClientReason
        {
            NONE = 0,
            SDK_USER_ERROR = 1,
            ACCOUNT_EXIST_ERROR = 1,    // account not signed up
            SDK_PASSWORD_ERROR = 2,
            ACCOUNT_PASSWORD_ERROR = 2,
            SDK_CONNECT_TIMEOUT = 3,
            SDK_TIMEOUT = 4,
        }

        public enum JCClientState
        {
            Idle = 0,
            Logining = 1,
            OnLine = 2,
            STATE_LOGINED = 2,
        }

        public interface JCClientCallback
        {
            void onLogin(bool result, JCClientReason reason);
            void onLogout(JCClientReason reason);
        }

        private readonly JCClientCallback _callback;

        private JCClient(JCClientCallback callback)
        {
            _callback = callback;
        }

        internal static JCClient Current { get; private set; }

        public string userId { get; private set; }
        public string displayName { get; private set; }
        public JCClientState state { get; private set; }
        internal string server { get; private set; }

        /// <summary>dataDir: the app's per-user data folder; the account store file and the log live there.</summary>
        public static JCClient create(string dataDir, JCClientCallback callback)
        {
            Cloud.Open(dataDir);
            Current = new JCClient(callback);
            return Current;
        }

        /// <summary>True = request sent; the answer comes later through onLogin.</summary>
        public bool login(string userId, string password, string server)
        {
            // Unlike the SDK, which reaches its login server, this stub checks the id and password
            // against the local account store only, so it never reports the connect-timeout or
            // timeout reasons.
            if (string.IsNullOrEmpty(userId) || state != JCClientState.Idle)
            {
                return false;
            }
            Cloud.Account account = Cloud.Read(d => d.Accounts.TryGetValue(userId, out Cloud.Account a) ? a : null);
            JCClientReason reason = account == null ? JCClientReason.SDK_USER_ERROR
                : account.Password != (password ?? "") ? JCClientReason.SDK_PASSWORD_ERROR
                : JCClientReason.NONE;
            string nickName = null;
            account?.Properties.TryGetValue(JCAccount.NickNameKey, out nickName);
            state = JCClientState.Logining;
            Cloud.Later(() => Answer(reason, userId, string.IsNullOrEmpty(nickName) ? userId : nickName, server));
            return true;
        }

        public bool loginAnonymous(string displayName)
        {
            if (state != JCClientState.Idle)
            {
                return false;
            }
            string guestId = "guest_" + Cloud.Digits(8);
            state = JCClientState.Logining;
            Cloud.Later(() => Answer(JCClientReason.NONE, guestId, string.IsNullOrEmpty(displayName) ? guestId : displayName, null));
            return true;
        }

        private void Answer(JCClientReason reason, string id, string name, string loginServer)
        {
            bool ok = reason == JCClientReason.NONE;
            if (ok)
            {
                userId = id;
                displayName = name;
                server = loginServer;
                MtcUeDb.Mtc_UeDbSetUid(id);
                state = JCClientState.OnLine;
            }
            else
            {
                state = JCClientState.Idle;
            }
            Cloud.Log("login " + id + (ok ? " ok" : " failed: " + reason));
            _callback?.onLogin(ok, reason);
        }

        public void logout()
        {
            Cloud.Later(() =>
            {
                Cloud.Log("logout " + userId);
                userId = null;
                displayName = null;
                server = null;
                state = JCClientState.Idle;
                _callback?.onLogout(JCClientReason.NONE);
            });
        }

        internal void SetDisplayName(string name)
        {
            displayName = name;
        }
    }
}
