/*
 * Holds string tokens used as keys. Each constant's value is spelled exactly like its name, so
 * code that compares tokens matches on these literals. By name, they cover main and logged-in view
 * changes, user name and password edits, verification code, registration and login steps, logout,
 * joining and leaving, conference and account queries, and OnPersonPartBusy.
 */
namespace SelmeVex.AboutMessenger
{
    static class MessengerTokens
    {
        public const string MainChangeView = "MainChangeView";
        public const string MainViewClose = "MainViewClose";
        public const string LoginedChangeView = "LoginedChangeView";

        public const string ChangeUserName = "ChangeUserName";
        public const string GetNickName = "GetNickName";
        public const string SetNickName = "SetNickName";
        public const string ChangePassword = "ChangePassword";

        public const string RequestAuthCode = "RequestAuthCode";
        public const string Registered = "Registered";
        public const string Logined = "Logined";
        public const string OnFetchPassword = "OnFetchPassword";

        public const string OnLogout = "OnLogout";

        public const string OnJoin = "OnJoin";
        public const string OnLeave = "OnLeave";

        public const string OnQueryGoingConfResult = "OnQueryGoingConfResult";
        public const string OnQueryAccount = "OnQueryAccount";

        public const string OnPersonPartBusy = "OnPersonPartBusy";
    }
}
