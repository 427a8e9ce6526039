// Stand-in for the vendor meeting SDK (JCSDK) and its cloud: accounts (query, register with a
// verification code, codes, passwords, user properties) kept in the stand-in's account store.
// The stand-in's "SMS" writes each generated code to jcsdk.log in the data folder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace JCSDK
{
    public class JCAccount
    {
        internal const string NickNameKey = "Basic.NickName";

        public static class JCAccountType
        {
            public const string Phone = "phone";
        }

        public enum JCRequestAuthCodeType
        {
            SIGN_UP = 0,
            Register = 0,
            CHANGE_PASSWORD = 1,
            ResetPassword = 1,
            bind = 2,
        }

        public enum JCAccountReason
        {
            OK = 0,
            accountNote_ok = 0,
            Exist = 1,
            FAIL_ACCOUNT_EXIST = 1,
            ExistPhone = 1,
            accountExist = 1,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_ACCOUNT_EXIST = 1,
            FAIL_ACCOUNT_NOT_EXIST = 2,
            NotExistPhone = 2,
            accountNotExist = 2,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_ACCOUNT_NOT_EXIST = 2,
            DEFAULT = 2,                // the app shows "user not found" for it
            ErrorAuthCode = 3,
            FAIL_AUTH_CODE_ERROR = 3,
            authCodeError = 3,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_CODE_INCORRECT = 3,
            ExpireAuthCode = 4,
            FAIL_AUTH_CODE_EXPIRED = 4,
            authCodeExpired = 4,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_CODE_EXPIRED = 4,
            ErrorOldPassword = 5,
            FAIL_ACCOUNT_PASSWORD_ERROR = 5,
            passwordError = 5,
            SDK_PASSWORD_ERROR = 5,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_UPDATE_PASSWORD_ERROR = 5,
            FAIL_TOO_MANY_TIMES = 6,
            tooManyTimes = 6,
            SDK_OPERATION_TOO_FAST = 6,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_REACH_RATE_LIMIT = 6,
            ServerError = 6,            // the app shows the "too many times" text for it
            UNKNOWN = 7,
            UnkownReason = 7,
            unknown = 7,
            UPLUS_SDK_ASYNC_STATE_REASON_AUTH_OTHER = 7,
            CHECK_EMAIL = 8,
        }

        public class JCAccountItem
        {
        }

        public interface JCAccountCallback
        {
            void OnQueryAccount(int operationId, bool success, JCAccountReason reason);
            void OnRegister(int operationId, bool success, JCAccountReason reason);
            void OnRequestAuthCode(int operationId, bool success, JCAccountReason reason);
            void OnChangePassword(int operationId, bool success, JCAccountReason reason);
            void OnFetchPassword(int operationId, bool success, string password, JCAccountReason reason);
            void OnResetPassword(int operationId, bool success, JCAccountReason reason);
            void onQueryUserStatusResult(int operationId, bool result, List<JCAccountItem> accountItemList);
            void OnSetUserPropertiesResult(int operationId, bool success);
            void OnGetUserPropertiesResult(int operationId, bool success, Dictionary<string, string> properties);
        }

        private readonly JCAccountCallback _callback;

        private JCAccount(JCAccountCallback callback)
        {
            _callback = callback;
        }

        public static JCAccount create(JCAccountCallback callback)
        {
            return new JCAccount(callback);
        }

        private static bool Exists(string account)
        {
            return Cloud.Read(d => d.Accounts.ContainsKey(account));
        }

        /// <summary>Checks (and on success uses up) the code last sent to the account for that kind of request
        /// (a "bind" code, which the app's send-again asks for, serves either kind).</summary>
        private static JCAccountReason UseAuthCode(string account, JCRequestAuthCodeType type, string code)
        {
            lock (Cloud.AuthCodes)
            {
                if (!Cloud.AuthCodes.TryGetValue(account, out Cloud.AuthCode sent) || (sent.Type != type && sent.Type != JCRequestAuthCodeType.bind) || sent.Code != code)
                {
                    return JCAccountReason.ErrorAuthCode;
                }
                if (DateTime.UtcNow - sent.Sent > Cloud.AuthCodeLifetime)
                {
                    return JCAccountReason.ExpireAuthCode;
                }
                Cloud.AuthCodes.Remove(account);
                return JCAccountReason.OK;
            }
        }

        private static string CurrentUser()
        {
            JCClient client = JCClient.Current;
            return client != null && client.state == JCClient.JCClientState.OnLine ? client.userId : null;
        }

        public int QueryAccount(string account, string type)
        {
            if (!Cloud.IsOpen || string.IsNullOrEmpty(account))
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCAccountReason reason = Exists(account) ? JCAccountReason.Exist : JCAccountReason.FAIL_ACCOUNT_NOT_EXIST;
            Cloud.Later(() => _callback?.OnQueryAccount(id, true, reason));
            return id;
        }

        public int RequestAuthCode(JCRequestAuthCodeType type, string accountType, string account, string template, string emailTitle)
        {
            if (!Cloud.IsOpen || string.IsNullOrEmpty(account))
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCAccountReason reason = JCAccountReason.OK;
            if (type == JCRequestAuthCodeType.ResetPassword && !Exists(account))
            {
                reason = JCAccountReason.FAIL_ACCOUNT_NOT_EXIST;
            }
            else
            {
                lock (Cloud.AuthCodes)
                {
                    // One code a minute per number: a request within it (the reset screen asks twice) gets the unused code again.
                    if (!Cloud.AuthCodes.TryGetValue(account, out Cloud.AuthCode last) || DateTime.UtcNow - last.Sent >= Cloud.AuthCodeInterval)
                    {
                        last = new Cloud.AuthCode { Code = Cloud.Digits(6), Type = type, Sent = DateTime.UtcNow };
                        Cloud.AuthCodes[account] = last;
                    }
                    Cloud.Log("SMS to " + accountType + " " + account + " (" + type + "): verification code " + last.Code);
                }
            }
            Cloud.Later(() => _callback?.OnRequestAuthCode(id, reason == JCAccountReason.OK, reason));
            return id;
        }

        public int RegisterAccount(string type, string authCode, string account, string password)
        {
            if (!Cloud.IsOpen || string.IsNullOrEmpty(account))
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCAccountReason reason = Exists(account) ? JCAccountReason.Exist : UseAuthCode(account, JCRequestAuthCodeType.Register, authCode);
            if (reason == JCAccountReason.OK)
            {
                Cloud.Change(d => d.Accounts[account] = new Cloud.Account { Password = password ?? "" });
                Cloud.Log("registered " + account);
            }
            Cloud.Later(() => _callback?.OnRegister(id, reason == JCAccountReason.OK, reason));
            return id;
        }

        public int ChangePassword(string oldPassword, string newPassword)
        {
            string user = CurrentUser();
            if (!Cloud.IsOpen || user == null)
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            JCAccountReason reason = Cloud.Change(d =>
            {
                if (!d.Accounts.TryGetValue(user, out Cloud.Account a))
                {
                    return JCAccountReason.FAIL_ACCOUNT_NOT_EXIST;
                }
                if (a.Password != (oldPassword ?? ""))
                {
                    return JCAccountReason.ErrorOldPassword;
                }
                a.Password = newPassword ?? "";
                return JCAccountReason.OK;
            });
            Cloud.Later(() => _callback?.OnChangePassword(id, reason == JCAccountReason.OK, reason));
            return id;
        }

        /// <summary>Resets the password of the account to a new one, given the code sent for it; the new password is answered.</summary>
        public int FetchPassword(string type, string authCode, string account)
        {
            if (!Cloud.IsOpen || string.IsNullOrEmpty(account))
            {
                return -1;
            }
            int id = Cloud.NextOperationId();
            string password = null;
            JCAccountReason reason = Exists(account) ? UseAuthCode(account, JCRequestAuthCodeType.ResetPassword, authCode) : JCAccountReason.FAIL_ACCOUNT_NOT_EXIST;
            if (reason == JCAccountReason.OK)
            {
                password = Cloud.Digits(8);
                Cloud.Change(d => d.Accounts[account].Password = password);
                Cloud.Log("password of " + account + " reset");
            }
            Cloud.Later(() => _callback?.OnFetchPassword(id, reason == JCAccountReason.OK, password, reason));
            return id;
        }

        public void SetUserProperties(Dictionary<string, string> properties)
        {
            string user = CurrentUser();
            int id = Cloud.NextOperationId();
            bool ok = user != null && Cloud.Change(d =>
            {
                if (!d.Accounts.TryGetValue(user, out Cloud.Account a))
                {
                    return false;
                }
                foreach (KeyValuePair<string, string> p in properties)
                {
                    a.Properties[p.Key] = p.Value;
                }
                return true;
            });
            if (ok && properties.TryGetValue(NickNameKey, out string nickName) && !string.IsNullOrEmpty(nickName))
            {
                JCClient.Current.SetDisplayName(nickName);
            }
            Cloud.Later(() => _callback?.OnSetUserPropertiesResult(id, ok));
        }

        public void GetUserProperties(List<string> keys)
        {
            string user = CurrentUser();
            int id = Cloud.NextOperationId();
            Dictionary<string, string> found = user == null ? null : Cloud.Read(d =>
            {
                if (!d.Accounts.TryGetValue(user, out Cloud.Account a))
                {
                    return null;
                }
                return keys.Where(k => a.Properties.ContainsKey(k)).ToDictionary(k => k, k => a.Properties[k]);
            });
            Cloud.Later(() => _callback?.OnGetUserPropertiesResult(id, found != null, found ?? new Dictionary<string, string>()));
        }
    }
}
