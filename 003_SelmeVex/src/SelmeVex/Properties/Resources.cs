/*
 * Fixed English texts read from C# and from XAML through {x:Static props:Resources.X}. Interface
 * text that follows the chosen language lives in String/<lang>.xaml instead.
 */
namespace SelmeVex.Properties
{
    /// <summary>
    /// Each member is a static, get-only, expression-bodied property that returns a literal, so a
    /// {x:Static} binding reads a value that never changes at run time.
    /// </summary>
    public class Resources
    {
        public static string AccountFormatError => "The account format is incorrect.";

        public static string NoUserError => "The user does not exist.";

        public static string SignIn => "Sign In";

        public static string Send => "Send";

        public static string Done => "Done";

        public static string ResetFail => "Failed to reset the password.";

        public static string FetchPasswordUserNotFound => "No account is registered with this email.";

        /// <summary>
        /// 找回密码邮件正文，{0} 为验证码
        /// </summary>
        public static string GetVerifyCodeResetPasswordFormat => "Your verification code for resetting the password is {0}. It is valid for 10 minutes.";

        /// <summary>
        /// The texts from here on are meeting status messages, while the ones above concern sign-in
        /// and password reset.
        /// </summary>
        public static string ConferenceFull => "The meeting is full.";

        /// <summary>
        /// Record/EndRecord and LockMeeting/UnlockMeeting are opposite-state labels for one action
        /// each.
        /// </summary>
        public static string Record => "Record";

        public static string EndRecord => "Stop Recording";

        public static string LockMeeting => "Lock Meeting";

        public static string UnlockMeeting => "Unlock Meeting";

        /// <summary>
        /// The lock results each have a success text and a failure text, one pair per direction.
        /// </summary>
        public static string LockSuccess => "The meeting is locked.";

        public static string UnlockSuccess => "The meeting is unlocked.";

        public static string LockFail => "Failed to lock the meeting.";

        public static string UnlockFail => "Failed to unlock the meeting.";

        public static string LockedMessage => "The meeting is locked. No one else can join.";

        public static string UnlockedMessage => "The meeting is unlocked. Others can join now.";
    }
}
