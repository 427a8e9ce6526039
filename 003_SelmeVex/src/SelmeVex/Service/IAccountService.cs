namespace SelmeVex.Service
{
    /// <summary>
    /// 邮箱账号找回密码；请求发出即返回true，结果由Messenger发出
    /// </summary>
    interface IAccountService
    {
        /// <summary>
        /// 查询邮箱账号，结果JCAccountReason由"OnQueryAccount"发出
        /// </summary>
        bool QueryEmailAccount(string email);

        /// <summary>
        /// 请求重置密码的邮箱验证码，结果由"RequestAuthCode"发出
        /// </summary>
        bool FetchPasswordRequestEmailAuthCode(string email, string format);

        /// <summary>
        /// 用验证码找回密码，结果由"OnFetchPassword"发出
        /// </summary>
        bool EmailUserFetchPassword(string email, string code);

        /// <summary>
        /// 修改密码时是否需要输入旧密码
        /// </summary>
        bool OldPasswordEnabled { set; }
    }
}
