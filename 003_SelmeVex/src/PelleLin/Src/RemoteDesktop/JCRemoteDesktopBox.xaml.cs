/*
 * Shows a small prompt for a remote desktop request, and its picture, text and buttons follow a
 * four-value State. Setting SessionState to a new value redraws the prompt through SetLayout, and
 * the constructor draws the starting layout itself. Cancel ends the session named by SessionId
 * before closing. Reject and Ok only close the window.
 */
using System.Windows;
using System.Windows.Media.Imaging;

namespace PelleLin.Src.RemoteDesktop
{
    /// <summary>
    /// RemoteDesktopBox.xaml 的交互逻辑
    /// </summary>
    public partial class JCRemoteDesktopBox : Window
    {
        /// <summary>
        /// 状态
        /// </summary>
        public enum State
        {
            /// <summary>
            /// 请求
            /// </summary>
            Request,
            /// <summary>
            /// 等待
            /// </summary>
            Wait,
            /// <summary>
            /// 拒绝
            /// </summary>
            Reject,
            /// <summary>
            /// 成功连接
            /// </summary>
            Connected
        }

        /// <summary>
        /// This is the backing field for SessionState, and it starts at Request, the enum's first
        /// value. It is changed only through SessionState, so the layout stays in step with it.
        /// </summary>
        private State _state;

        /// <summary>
        /// 状态
        /// </summary>
        public State SessionState
        {
            get
            {
                return _state;
            }
            set
            {
                // Assigning the current value again does nothing, so setting Request on a fresh
                // window does not redraw; the constructor has already drawn that layout.
                if (_state != value)
                {
                    _state = value;
                    SetLayout(_state);
                }
            }
        }

        /// <summary>
        /// SessionId
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public JCRemoteDesktopBox()
        {
            InitializeComponent();
            SetLayout(_state);
        }

        /// <summary>
        /// Each case sets the picture and shows one button group: Accept and Reject for Request,
        /// Cancel for Wait, and Ok for Reject. Connected has no case, so switching to it leaves the
        /// previous layout on screen. The Request case also leaves tbInfo's text as it was.
        /// </summary>
        private void SetLayout(State state)
        {
            switch (state)
            {
                case State.Request:
                    img.Source = new BitmapImage(new System.Uri("../../Res/PeldaBexImage/remote_request.png", System.UriKind.Relative));
                    btnAccept.Visibility = Visibility.Visible;
                    btnReject.Visibility =  Visibility.Visible;
                    btnCancel.Visibility = Visibility.Collapsed;
                    btnOk.Visibility = Visibility.Collapsed;
                    break;
                case State.Wait:
                    img.Source = new BitmapImage(new System.Uri("../../Res/PeldaBexImage/remote_wait.png", System.UriKind.Relative));
                    tbInfo.Text = "正在等待对方回应...";
                    btnAccept.Visibility = Visibility.Collapsed;
                    btnReject.Visibility = Visibility.Collapsed;
                    btnCancel.Visibility = Visibility.Visible;
                    btnOk.Visibility = Visibility.Collapsed;
                    break;
                case State.Reject:
                    img.Source = new BitmapImage(new System.Uri("../../Res/PeldaBexImage/remote_cancel.png", System.UriKind.Relative));
                    tbInfo.Text = "对方拒绝了您的申请";
                    btnAccept.Visibility = Visibility.Collapsed;
                    btnReject.Visibility = Visibility.Collapsed;
                    btnCancel.Visibility = Visibility.Collapsed;
                    btnOk.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void btnAccept_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void btnReject_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Term is sent before Close so the waiting request is ended for the peer. Reject and
            // Ok close without sending anything.
            JCRemoteDesktop.Term(SessionId);
            Close();
        }
    }
}
