using GalaSoft.MvvmLight.Messaging;
using SelmeVex.AboutMessenger;
using SelmeVex.Src;
using static JCSDK.JCAccount;

namespace SelmeVex.Service
{
    /// <summary>
    /// 经JCAccountManager发出账号请求，回调按操作id取自己的结果，转成Messenger消息
    /// </summary>
    class AccountService : IAccountService
    {
        private const string EmailAccountType = "email";

        private readonly IMessenger _messenger = Messenger.Default;
        private int _queryAccountOperationId = -1;
        private int _requestAuthCodeOperationId = -1;
        private int _fetchPasswordOperationId = -1;

        public bool OldPasswordEnabled { get; set; } = true;

        public bool QueryEmailAccount(string email)
        {
            JCAccountManager.Shared.QueryAccountEvent -= OnQueryAccount;
            JCAccountManager.Shared.QueryAccountEvent += OnQueryAccount;
            _queryAccountOperationId = JCAccountManager.Shared.Account.QueryAccount(email, EmailAccountType);
            if (_queryAccountOperationId == -1)
            {
                JCAccountManager.Shared.QueryAccountEvent -= OnQueryAccount;
                return false;
            }
            return true;
        }

        public bool FetchPasswordRequestEmailAuthCode(string email, string format)
        {
            JCAccountManager.Shared.RequestAuthCodeEvent -= OnRequestAuthCode;
            JCAccountManager.Shared.RequestAuthCodeEvent += OnRequestAuthCode;
            _requestAuthCodeOperationId = JCAccountManager.Shared.Account.RequestAuthCode(JCRequestAuthCodeType.ResetPassword, EmailAccountType, email, format, null);
            if (_requestAuthCodeOperationId == -1)
            {
                JCAccountManager.Shared.RequestAuthCodeEvent -= OnRequestAuthCode;
                return false;
            }
            return true;
        }

        public bool EmailUserFetchPassword(string email, string code)
        {
            JCAccountManager.Shared.FetchPasswordEvent -= OnFetchPassword;
            JCAccountManager.Shared.FetchPasswordEvent += OnFetchPassword;
            _fetchPasswordOperationId = JCAccountManager.Shared.Account.FetchPassword(EmailAccountType, code, email);
            if (_fetchPasswordOperationId == -1)
            {
                JCAccountManager.Shared.FetchPasswordEvent -= OnFetchPassword;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 账号存在发OK，不存在发DEFAULT，查询失败发CHECK_EMAIL
        /// </summary>
        private void OnQueryAccount(int operationId, bool success, bool isAccountExist, JCAccountReason reason)
        {
            if (operationId != _queryAccountOperationId)
            {
                return;
            }
            JCAccountManager.Shared.QueryAccountEvent -= OnQueryAccount;

            JCAccountReason result = !success ? JCAccountReason.CHECK_EMAIL : isAccountExist ? JCAccountReason.OK : JCAccountReason.DEFAULT;
            _messenger.Send(result, MessengerTokens.OnQueryAccount);
        }

        private void OnRequestAuthCode(int operationId, bool isSucceed, JCAccountReason reason)
        {
            if (operationId != _requestAuthCodeOperationId)
            {
                return;
            }
            JCAccountManager.Shared.RequestAuthCodeEvent -= OnRequestAuthCode;

            _messenger.Send(new RequestVerificationCodeResponse(isSucceed, reason), MessengerTokens.RequestAuthCode);
        }

        private void OnFetchPassword(int operationId, bool isSucceed, string password, JCAccountReason reason)
        {
            if (operationId != _fetchPasswordOperationId)
            {
                return;
            }
            JCAccountManager.Shared.FetchPasswordEvent -= OnFetchPassword;

            _messenger.Send(new FetchPasswordResponse(isSucceed, password, reason), MessengerTokens.OnFetchPassword);
        }
    }
}
