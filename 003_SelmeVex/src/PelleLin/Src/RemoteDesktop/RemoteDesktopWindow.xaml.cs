/*
 * Hosts one remote control session. It first shows the peer's grant, and after Accept it renders
 * the peer's screen and forwards mouse and keyboard input. The constructor subscribes to media
 * events and to session termination, and OnClosed removes both subscriptions together with the
 * render resources. Accepting starts rendering through one of two paths, and the path that first
 * reports a frame size calls VideoRenderStarted. That call marks the session connected and
 * switches the window from the invitation view to the desktop view. notifyWhenCloseWindow decides
 * whether closing asks for confirmation and notifies the peer, or closes directly.
 */
using PelleLin.Src.Conference;
using JCSDK;
using Zenvato.Zmf;
using SelmeVex;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace PelleLin.Src.RemoteDesktop
{
    /// <summary>
    /// RemoteDesktop.xaml 的交互逻辑
    /// </summary>
    public partial class RemoteDesktopWindow : Window
    {
        private JCRemoteDesktopSession _session;
        /// <summary>
        /// True means a close must be confirmed and may send Decline or Term. Paths that have
        /// already sent one, or that react to the peer ending the session, set it to false before
        /// calling Close.
        /// </summary>
        private bool notifyWhenCloseWindow = true;
        /// <summary>
        /// _canvas is used only when JCManager renders by Zmf, and _zmfBitmap only otherwise.
        /// Either one feeds _renderImage, the brush painted on gdDesktop.
        /// </summary>
        private JCMediaDevice.JCMediaDeviceVideoCanvas _canvas;
        private ImageBrush _renderImage;
        private String _renderId;
        private ZmfBitmap _zmfBitmap;
        /// <summary>
        /// The delegate instances are kept so that RemoveDelegate can unsubscribe the same objects.
        /// </summary>
        private JCManager.DgMediaEventHandler _mediaEvent;
        private JCRemoteDesktop.TerminatedEvent _terminatedEvent;

        internal RemoteDesktopWindow(JCRemoteDesktopSession session)
        {
            InitializeComponent();

            AddDelegate();

            _session = session;

            String displayName = JCConfManager.Shared.GetParticipant(session.PeerUserId).DisplayName;
            this.tbInfo.Text = displayName + "授予您对其桌面进行远程控制，请选择接受或拒绝该授权。";
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // This is a direct close, because the caller has already sent its message or the
            // session is over. There is no prompt and no second message.
            if (notifyWhenCloseWindow == false)
            {
                e.Cancel = false;
                return;
            }

            String msg = "确定关闭远程协助？";
            if (System.Windows.MessageBox.Show(this, msg, "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The message depends on the session state: Decline for a pending invitation and
                // Term for a live session. In any other state, such as Connecting, nothing is sent
                // and the window just closes.
                if (_session.SessionState == JCRemoteDesktopSession.State.Invited)
                {
                    JCRemoteDesktop.Decline(_session.SessionId);
                }
                else if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
                {
                    JCRemoteDesktop.Term(_session.SessionId);
                }
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // This runs on every close path, whether or not rendering ever started. Both helpers
            // skip fields that are already null.
            RemoveDelegate();
            UnloadRemoteDesktop();
        }

        private void LoadRemoteDesktop()
        {
            // With no conference info or no screen render id there is nothing to show. The method
            // then returns before setting the title, and the window stays in its connecting
            // layout.
            JCConference.JCConferenceInfo conf_info = JCConfManager.Shared.Conference.ConferenceInfo;
            if (conf_info == null)
            {
                return;
            }

            if (String.IsNullOrEmpty(conf_info.ScreenRenderId) == true)
            {
                return;
            }

            _renderId = conf_info.ScreenRenderId;

            // On the Zmf path, startVideo returns a canvas whose view backs the brush at once. The
            // frame size and the call to VideoRenderStarted come later, from OnEventHandler
            // matching that view.
            if (JCManager.Shared().RenderByZmf == true)
            {
                // Because of the null checks, a repeated call reuses the existing canvas and brush
                // instead of starting a second video.
                if (_canvas == null)
                {
                    _canvas = JCManager.Shared().MediaDevice.startVideo(_renderId, JCMediaDevice.JCMediaDeviceRenderMode.Fit);
                }
                if (_renderImage == null)
                {
                    _renderImage = new System.Windows.Media.ImageBrush(_canvas.videoView);
                    _renderImage.Stretch = System.Windows.Media.Stretch.Uniform;
                    this.gdDesktop.Background = _renderImage;
                }
            }
            else
            {
                // On the bitmap path, the callback receives each new frame source and ignores null
                // ones. The first non-null source creates the brush and calls VideoRenderStarted
                // with its size. Later sources only swap the brush's ImageSource, so the view
                // switch happens once.
                if (_zmfBitmap == null)
                {
                    _zmfBitmap = new ZmfBitmap(_renderId, new ZmfBitmap.ResizeHandler(
                        (String renderId, ImageSource source, int width, int height, int angle) =>
                        {
                            if (source != null)
                            {
                                if (_renderImage == null)
                                {
                                    _renderImage = new ImageBrush(source);
                                    _renderImage.Stretch = System.Windows.Media.Stretch.Uniform;
                                    this.gdDesktop.Background = _renderImage;

                                    VideoRenderStarted(width, height);
                                }
                                else
                                {
                                    _renderImage.ImageSource = source;
                                    this.gdDesktop.Background = _renderImage;
                                }
                            }
                        }),
                        null);
                }
            }

            String displayName = JCConfManager.Shared.GetParticipant(_session.PeerUserId).DisplayName;
            this.lbTitle.Content = "正在远程控制" + displayName + "的桌面";
        }

        private void UnloadRemoteDesktop()
        {
            // Each resource is released and its field cleared, so only the path that was used gets
            // torn down, and a second call finds nothing to release.
            if (_zmfBitmap != null)
            {
                _zmfBitmap.Dispose();
                _zmfBitmap = null;
            }
            if (_canvas != null)
            {
                JCManager.Shared().MediaDevice.stopVideo(_canvas);
                _canvas = null;
            }
            if (_renderImage != null)
            {
                _renderImage = null;
                this.gdDesktop.Background = null;
            }
        }

        void VideoRenderStarted(int width, int height)
        {
            // Connected is reported only while the session is Connecting. In any other state, only
            // the layout changes below run.
            if (_session.SessionState == JCRemoteDesktopSession.State.Connecting)
            {
                JCRemoteDesktop.Connected(_session.SessionId);
            }

            this.gdInvite.Visibility = Visibility.Hidden;
            this.ResizeMode = ResizeMode.CanResize;
            this.WindowState = WindowState.Maximized;
            this.MinWidth = 800;
            this.MinHeight = 600;
            // The grid takes the remote desktop's size in its own units, so GetPosition in
            // DesktopGrid_MouseMove yields coordinates in that range. For a 1920 by 1080 desktop,
            // a pointer at the grid's centre sends 960, 540.
            this.gdDesktop.Width = width;
            this.gdDesktop.Height = height;
        }

        private void AddDelegate()
        {
            // The null checks prevent a second subscription if this method is called again.
            if (_mediaEvent == null)
            {
                _mediaEvent = new JCManager.DgMediaEventHandler(OnEventHandler);
                JCManager.Shared().MediaEventHandler += _mediaEvent;
            }

            if (_terminatedEvent == null)
            {
                _terminatedEvent = new JCRemoteDesktop.TerminatedEvent(TerminatedEvent);
                JCRemoteDesktop.OnTerminated += _terminatedEvent;
            }
        }

        private void RemoveDelegate()
        {
            if (_mediaEvent != null)
            {
                JCManager.Shared().MediaEventHandler -= _mediaEvent;
                _mediaEvent = null;
            }

            if (_terminatedEvent != null)
            {
                JCRemoteDesktop.OnTerminated -= _terminatedEvent;
                _terminatedEvent = null;
            }
        }

        private void OnEventHandler(Int32 eventId, String json)
        {
            JObject json_root = null; ;
            try
            {
                json_root = JObject.Parse(json);
            }
            catch (Exception)
            {
            }

            // Only events 27 and 28 are handled, and only for this window's own canvas view, so
            // events for other videos are ignored. Event 27 runs the full VideoRenderStarted
            // switch, while 28 only resizes the grid to the new Width and Height.
            switch (eventId)
            {
                case 27:
                    {
                        // The Window value is read as an int and wrapped in an IntPtr before it is
                        // compared with the canvas view.
                        IntPtr videoView = new IntPtr(json_root.Value<int>("Window"));
                        if (_canvas != null && _canvas.videoView.Equals(videoView))
                        {
                            int width = json_root.Value<int>("Width");
                            int height = json_root.Value<int>("Height");

                            VideoRenderStarted(width, height);
                        }
                    }
                    break;
                case 28:
                    {
                        IntPtr videoView = new IntPtr(json_root.Value<int>("Window"));
                        if (_canvas != null && _canvas.videoView.Equals(videoView))
                        {
                            this.gdDesktop.Width = json_root.Value<int>("Width");
                            this.gdDesktop.Height = json_root.Value<int>("Height");
                        }
                    }
                    break;
            }
        }

        private void TerminatedEvent(JCRemoteDesktopSession session, JCRemoteDesktop.Reason reason)
        {
            // Terminations of other sessions, and reasons other than Termed, are ignored. For
            // Termed, the flag is cleared so that OnClosing neither prompts nor sends Term or
            // Decline for a session that is already over.
            if (_session.SessionId.Equals(session.SessionId) == false)
            {
                return;
            }

            if (reason == JCRemoteDesktop.Reason.Termed)
            {
                notifyWhenCloseWindow = false;
                Close();
            }
        }

        /// <summary>
        /// 同意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccept_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // If Accept returns false, nothing changes. On success, rendering starts and the
            // invitation area shows the connecting layout until VideoRenderStarted hides it.
            if (JCRemoteDesktop.Accept(_session.SessionId) == true)
            {
                LoadRemoteDesktop();
                this.img.Source = new BitmapImage(new System.Uri("../../Res/PeldaBexImage/remote_wait.png", System.UriKind.Relative));
                this.tbInfo.Text = "正在连接...";
                this.btnAccept.Visibility = Visibility.Collapsed;
                this.btnReject.Visibility = Visibility.Collapsed;
                this.btnCancel.Visibility = Visibility.Visible;
            }
        }

        private void btnReject_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Decline is sent here, so the flag is cleared to stop OnClosing from prompting and
            // declining a second time.
            JCRemoteDesktop.Decline(_session.SessionId);
            notifyWhenCloseWindow = false;
            Close();
        }

        /// <summary>
        /// This field is non-null while a toolbar hide is pending. Grid_MouseEnter and
        /// StartDismissTimer use it as that flag.
        /// </summary>
        private DispatcherTimer toolBarDismissTimer;
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonEnd_Click(object sender, RoutedEventArgs e)
        {
            // Term is sent before the flag is cleared, for the same reason as in btnReject_Click.
            JCRemoteDesktop.Term(_session.SessionId);
            notifyWhenCloseWindow = false;
            Close();
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesktopGrid_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Input is forwarded only while Connected, so pointer moves during the invitation or
            // connecting stage are dropped.
            if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                System.Windows.Point mouse_point = e.GetPosition(this.gdDesktop);
                JCRemoteDesktop.SendActionMouseMove(_session.SessionId, (int)mouse_point.X, (int)mouse_point.Y);
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesktopGrid_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                // Buttons are sent as WPF MouseButton values, without a position. The position
                // comes only from MouseMove events.
                JCRemoteDesktop.SendActionMouseButtonDown(_session.SessionId, e.ChangedButton);
            }
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DesktopGrid_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                JCRemoteDesktop.SendActionMouseButtonUp(_session.SessionId, e.ChangedButton);
            }
        }

        /// <summary>
        /// 主窗口键盘按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                // Keys are sent as WPF Key values, and only while the session is Connected.
                JCRemoteDesktop.SendActionKeyboardDown(_session.SessionId, e.Key);
            }
        }

        /// <summary>
        /// 主窗口键盘抬起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (_session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                JCRemoteDesktop.SendActionKeyboardUp(_session.SessionId, e.Key);
            }
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            // Re-entering the grid cancels a pending hide, so the toolbar stays up while the
            // pointer is over it.
            if (toolBarDismissTimer != null)
            {
                toolBarDismissTimer.Stop();
                toolBarDismissTimer = null;
            }

            toolBar.Visibility = Visibility.Visible;
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            StartDismissTimer();
        }

        private void StartDismissTimer()
        {
            // A pending timer is kept rather than restarted, so the toolbar hides 3 seconds after
            // the first leave, not the last one.
            if (toolBarDismissTimer != null)
            {
                return;
            }

            toolBarDismissTimer = new DispatcherTimer();
            toolBarDismissTimer.Interval = TimeSpan.FromSeconds(3);
            toolBarDismissTimer.Tick += (object s, EventArgs ee) =>
            {
                // The timer fires once: it stops itself and clears the field, so the next leave
                // creates a new timer.
                toolBarDismissTimer.Stop();
                toolBarDismissTimer = null;

                toolBar.Visibility = Visibility.Collapsed;
            };
            toolBarDismissTimer.Start();
        }
    }
}
