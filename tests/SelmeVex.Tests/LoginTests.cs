/*
 * Checks that JCManager's logins work as the login screens use them, driving them through TestApp
 * helpers that run each call on the UI thread and wait for the OnLoginEvent or callback answer.
 * Most tests first sign up a fresh phone account with its own unique number, so they do not depend
 * on each other's accounts. Since JCManager.Shared() is one instance for the whole run, tests log
 * out or reset KeepLogined to keep one test's session from carrying into the next.
 */
using System;
using JCSDK;
using Xunit;

namespace SelmeVex.Tests
{
    /// <summary>The logins of JCManager as the login screens call them; answers through OnLoginEvent.</summary>
    public class LoginTests
    {
        [Fact]
        public void PhoneLoginSignsTheAccountIn()
        {
            // SignUp requests a registration code, registers with it and returns the new account
            // without logging it in.
            string account = TestApp.SignUp("pass1234");

            // Login logs out first, so this answer comes from this login alone; success comes with
            // reason NONE.
            Assert.Equal(Tuple.Create(true, JCClient.JCClientReason.NONE), TestApp.Login(account, "pass1234"));
            Assert.Equal(account, JCManager.Shared().CurrentUserAccount);
            Assert.Equal(JMLoginType.Phone, JCManager.Shared().LoginType);
        }

        [Fact]
        public void BusinessLoginSignsInThePhoneSignUpsAccount()
        {
            string account = TestApp.SignUp("pass1234");
            // Logout returns at once if the client is already idle.
            TestApp.Logout();

            // LoginBy subscribes to OnLoginEvent before starting the login, so Item1 is the
            // login's ok flag.
            var answered = TestApp.LoginBy(() => JCManager.Shared().BusinessAccountLogin(account, "pass1234", "meet.example", false));

            Assert.True(answered.Item1);
            Assert.Equal(account, JCManager.Shared().CurrentUserAccount);
            Assert.Equal(JMLoginType.Business, JCManager.Shared().LoginType);
            Assert.Equal("meet.example", JCManager.Shared().EnterpriseLoginServer);
        }

        [Theory]
        [InlineData(true, JCClient.JCClientReason.SDK_PASSWORD_ERROR)]
        [InlineData(false, JCClient.JCClientReason.SDK_USER_ERROR)]
        public void LoginWithAWrongPasswordOrAnUnknownAccountFails(bool registered, JCClient.JCClientReason why)
        {
            // A signed-up account given a wrong password should fail with SDK_PASSWORD_ERROR,
            // while a never-registered number should fail with SDK_USER_ERROR.
            string account = registered ? TestApp.SignUp("pass1234") : TestApp.NewAccount();

            Assert.Equal(Tuple.Create(false, why), TestApp.Login(account, "wrong-pass"));
            // A failed login must leave no current account set.
            Assert.Null(JCManager.Shared().CurrentUserAccount);
        }

        [Fact]
        public void GuestLoginSignsInUnderTheSdksId()
        {
            TestApp.Logout();

            Assert.True(TestApp.Ask<bool>(answer => JCManager.Shared().AnonymousLogin(answer)));
            Assert.Equal(JMLoginType.Anonymous, JCManager.Shared().LoginType);
            // A guest has no phone account, so the current account is the client's own userId.
            Assert.Equal(JCManager.Shared().Client.userId, JCManager.Shared().CurrentUserAccount);
        }

        [Fact]
        public void AccountLoginOfAGuestLogsTheGuestOutFirst()
        {
            string account = TestApp.SignUp("pass1234");
            TestApp.Logout();
            // No Logout before the phone login, so the guest session is still active when the
            // account login starts.
            TestApp.Ask<bool>(answer => JCManager.Shared().AnonymousLogin(answer));

            var answered = TestApp.LoginBy(() => JCManager.Shared().PhoneNumberLogin(account, "pass1234", false));

            Assert.True(answered.Item1);
            Assert.Equal(account, JCManager.Shared().CurrentUserAccount);
        }

        [Fact]
        public void KeptLoginIsReplayedByAutoLogin()
        {
            string account = TestApp.SignUp("pass1234");
            JCManager.Shared().KeepLogined = true;
            TestApp.Login(account, "pass1234");
            TestApp.Logout();
            Properties.Settings.Default.AutoLogin = true; // as if the app had closed logged in (logout clears it)

            var answered = TestApp.LoginBy(() => JCManager.Shared().AutoLogin());
            // Set back so that later logins in the run are not kept.
            JCManager.Shared().KeepLogined = false;

            Assert.True(answered.Item1);
            Assert.Equal(account, JCManager.Shared().CurrentUserAccount);
        }
    }
}
