/*
 * Observable login settings for one user. Each setter raises change notifications through
 * MvvmLight's Set, which notifies only when the value actually differs.
 */
using GalaSoft.MvvmLight;

namespace SelmeVex.Model
{
    /// <summary>
    /// 保存用户的基本信息
    /// </summary>
    public class User : ObservableObject
    {
        /// <summary>
        /// String fields start empty rather than null, so bindings and comparisons see empty text
        /// before anything is assigned.
        /// </summary>
        private string _id = "";
        private string _password = "";
        private string _address = "";
        private bool _rememberPassword;
        private bool _autoLogin;

        public string Id
        {
            get { return _id; }
            set
            {
                Set(() => Id, ref _id, value);
            }
        }

        public string Password
        {
            get { return _password; }
            set
            {
                Set(() => Password, ref _password, value);
            }
        }

        public string Address
        {
            get { return _address; }
            set
            {
                Set(() => Address, ref _address, value);
            }
        }

        public bool RememberPassword
        {
            get { return _rememberPassword; }
            set
            {
                Set(() => RememberPassword, ref _rememberPassword, value);
            }
        }

        public bool AutoLogin
        {
            get { return _autoLogin; }
            set
            {
                // Turning AutoLogin on sets RememberPassword on first, so both flags are on right
                // after auto login is enabled. Turning AutoLogin off leaves RememberPassword as it
                // was.
                if (value)
                {
                    RememberPassword = true;
                }

                Set(() => AutoLogin, ref _autoLogin, value);
            }
        }
    }
}
