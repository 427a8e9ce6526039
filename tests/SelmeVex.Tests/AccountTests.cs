using System;
using JCSDK;
using SelmeVex.Src;
using Xunit;
using static JCSDK.JCAccount;

namespace SelmeVex.Tests
{
    /// <summary>
    /// The account jobs of JCAccountManager as the sign-up, login and password screens call them: the request
    /// through JCAccountManager.Shared.Account, the answer through JCAccountManager's events.
    /// </summary>
    public class AccountTests
    {
        private static Tuple<bool, bool> Query(string account)
        {
            return TestApp.Ask<Tuple<bool, bool>>(answer =>
            {
                JCAccountManager.QueryAccount handler = null;
                handler = (id, ok, exists, reason) => { JCAccountManager.Shared.QueryAccountEvent -= handler; answer(Tuple.Create(ok, exists)); };
                JCAccountManager.Shared.QueryAccountEvent += handler;
                JCAccountManager.Shared.Account.QueryAccount(account, JCAccountType.Phone);
            });
        }

        private static Tuple<bool, JCAccountReason> ChangePassword(string oldPassword, string newPassword)
        {
            return TestApp.Ask<Tuple<bool, JCAccountReason>>(answer =>
            {
                JCAccountManager.ChangePassword handler = null;
                handler = (id, ok, reason) => { JCAccountManager.Shared.ChangePasswordEvent -= handler; answer(Tuple.Create(ok, reason)); };
                JCAccountManager.Shared.ChangePasswordEvent += handler;
                JCAccountManager.Shared.Account.ChangePassword(oldPassword, newPassword);
            });
        }

        private static Tuple<bool, string, JCAccountReason> FetchPassword(string account, string code)
        {
            return TestApp.Ask<Tuple<bool, string, JCAccountReason>>(answer =>
            {
                JCAccountManager.FetchPassword handler = null;
                handler = (id, ok, password, reason) => { JCAccountManager.Shared.FetchPasswordEvent -= handler; answer(Tuple.Create(ok, password, reason)); };
                JCAccountManager.Shared.FetchPasswordEvent += handler;
                JCAccountManager.Shared.Account.FetchPassword(JCAccountType.Phone, code, account);
            });
        }

        [Fact]
        public void QueryTellsARegisteredAccountFromAnUnknownOne()
        {
            string known = TestApp.SignUp("pass1234");

            Assert.Equal(Tuple.Create(true, true), Query(known));
            Assert.Equal(Tuple.Create(true, false), Query(TestApp.NewAccount()));
        }

        [Fact]
        public void RegisterWithTheSentCodeOpensTheAccount()
        {
            string account = TestApp.NewAccount();

            Assert.True(TestApp.Register(account, TestApp.RequestCode(account, JCRequestAuthCodeType.Register), "pass1234"));
            Assert.True(TestApp.Login(account, "pass1234").Item1);
        }

        [Fact]
        public void RegisterWithAWrongCodeIsRefused()
        {
            string account = TestApp.NewAccount();
            string code = TestApp.RequestCode(account, JCRequestAuthCodeType.Register);

            Assert.False(TestApp.Register(account, code == "111111" ? "222222" : "111111", "pass1234"));
            Assert.Equal(Tuple.Create(true, false), Query(account));
        }

        [Fact]
        public void ChangePasswordReplacesTheLoginPassword()
        {
            string account = TestApp.SignUp("old-pass");
            TestApp.Login(account, "old-pass");

            Assert.Equal(Tuple.Create(true, JCAccountReason.OK), ChangePassword("old-pass", "new-pass"));
            Assert.True(TestApp.Login(account, "new-pass").Item1);
        }

        [Fact]
        public void ChangePasswordWithAWrongOldPasswordIsRefused()
        {
            string account = TestApp.SignUp("old-pass");
            TestApp.Login(account, "old-pass");

            Assert.Equal(Tuple.Create(false, JCAccountReason.ErrorOldPassword), ChangePassword("not-mine", "new-pass"));
            Assert.True(TestApp.Login(account, "old-pass").Item1);
        }

        [Fact]
        public void ForgottenPasswordIsResetWithTheSentCodeAndTheUserLoggedIn()
        {
            // SignUpLoginControl's forgot-password path: query, the reset code (the request SendAuthCode makes; its
            // Window parameter can't load under Mono), the sign-up code the code screen follows (the same code again),
            // fetch, login with the fetched password, change it, keep it.
            string account = TestApp.SignUp("forgotten");
            TestApp.Logout();
            Assert.Equal(Tuple.Create(true, true), Query(account));
            string code = TestApp.RequestCode(account, JCRequestAuthCodeType.CHANGE_PASSWORD);
            Assert.Equal(code, TestApp.RequestCode(account, JCRequestAuthCodeType.SIGN_UP));

            var fetched = FetchPassword(account, code);
            Assert.True(TestApp.LoginBy(() => JCManager.Shared().PhoneNumberLogin(account, fetched.Item2, false)).Item1);
            Assert.Equal(Tuple.Create(true, JCAccountReason.OK), ChangePassword(fetched.Item2, "new-pass"));
            TestApp.Run(() => JCManager.Shared().UpdateSavedPassword("new-pass"));

            Assert.Equal(account, JCManager.Shared().CurrentUserAccount);
            Assert.True(TestApp.Login(account, "new-pass").Item1);
        }

        [Fact]
        public void FetchPasswordOfAnUnknownAccountIsRefused()
        {
            var fetched = FetchPassword(TestApp.NewAccount(), "123456");

            Assert.Equal(Tuple.Create(false, (string)null, JCAccountReason.FAIL_ACCOUNT_NOT_EXIST), fetched);
        }

        [Fact]
        public void NicknameIsKeptAndSentToTheServer()
        {
            string account = TestApp.SignUp("pass1234");
            TestApp.Login(account, "pass1234");

            TestApp.Run(() => JCAccountManager.Shared.UpdateNicknameToServer("Ann Lee"));

            Assert.Equal("Ann Lee", JCAccountManager.Shared.Nickname);
            Assert.Equal("Ann Lee", JCManager.Shared().Client.displayName);
        }
    }
}
