/*
 * Shows another participant's shared screen with an annotation layer that every attendee sees.
 * LoadScreenShare decides what to show: the sharer only sees a notice grid, while everyone else
 * gets a loading text and StartRender. StartRender requests the stream and draws it either through
 * a media-device canvas, whose size and start arrive as JSON media events, or through a ZmfBitmap
 * frame callback. The first rendered frame reaches videoRenderStarted, which hides the loading
 * text and hooks up sending and receiving of annotations as ScreenShareDoodle conference messages.
 * ClearScreenShare undoes the render, the subscriptions and the timers, so LoadScreenShare can run
 * again later.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelleLin.Src.Conference.Main;
using static JCSDK.JCMediaDevice;
using static JCSDK.JCConference;
using static JCSDK.JCDoodle;
using Zenvato.Zmf;
using SelmeVex;
using System.Windows.Threading;
using PelleLin.Src.Conference.Doodle;
using Newtonsoft.Json.Linq;
using SelmeVex.Utils;
using System.Windows.Media.Animation;


namespace PelleLin.Src.Conference.ScreenShare
{
    public partial class ScreenShareControl : UserControl
    {
        public ScreenShareControl()
        {
            InitializeComponent();

            // The timer runs for the whole life of the control; every 2 seconds it slides the
            // toolbar up unless the pointer is over a toolbar button.
            _mouseDontMoveTimer.Tick += new EventHandler(MouseDontMoveTimer_Tick);
            _mouseDontMoveTimer.Start();
        }

        DispatcherTimer _mouseDontMoveTimer = new DispatcherTimer()
        {
            Interval = TimeSpan.FromSeconds(2)
        };

        //鼠标停止2秒后，将顶部出现的视频相关控制条隐藏
        private void MouseDontMoveTimer_Tick(object sender, EventArgs e)
        {
            if (!_topButtonStopUp)
            {
                // Animates toolBarGrid's top margin to -53, moving it 53 units up over 100 ms.
                var animation = new ThicknessAnimation
                {
                    To = new Thickness(0, -53, 0, 0),
                    Duration = TimeSpan.FromMilliseconds(100),
                };

                toolBarGrid.BeginAnimation(MarginProperty, animation);
            }
        }

        public void LoadScreenShare()
        {
            String screenUser = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;
            if (String.IsNullOrEmpty(screenUser))
            {
                return;
            }

            // The sharer gets no render request; only the notice grid is shown.
            if (JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.UserId == screenUser)
            {
                gdScreenShared.Visibility = Visibility.Visible;
            }
            else
            {
                gdScreenShared.Visibility = Visibility.Collapsed;
                // The name is kept for the loading text here and for the caption set in
                // videoRenderStarted.
                _screenShareName = JCConfManager.Shared.GetParticipant(screenUser).DisplayName;

                gdLoading.Visibility = Visibility.Visible;
                tbLoading.Text = String.Format(Strings.SomeoneStartedScreenSharing, _screenShareName);

                StartRender();
            }
        }

        /// <summary>
        /// Every field cleared here is a guard that StartRender and videoRenderStarted check for
        /// null, so resetting them lets the next share subscribe and create everything again.
        /// </summary>
        public void ClearScreenShare()
        {
            StopRender();
            ucDoodle.DoodleCanvas.Children.Clear();

            if (_doodleAction != null)
            {
                ucDoodle.OnDoodleAction -= _doodleAction;
                _doodleAction = null;
            }

            if (_doodleTool != null)
            {
                _doodleTool.IsVisibleChanged -= DoodleToolVisibleChanged;
                _doodleTool.Close();
                _doodleTool = null;
            }

            if (_messageReceived != null)
            {
                JCConfManager.Shared.ConfMessageReceivedEvent -= _messageReceived;
                _messageReceived = null;
            }

            if (_toolBarDismissTimer != null)
            {
                _toolBarDismissTimer.Stop();
                _toolBarDismissTimer = null;
            }
        }

        /// <summary>
        /// Calling StartRender again switches paths: each branch releases the other path's render
        /// object, and it keeps its own object if one already exists.
        /// </summary>
        public void SwitchVideoRenderMode()
        {
            StartRender();
        }

        /// <summary>
        /// Used only when RenderByZmf is false; mCanvas is used only when it is true.
        /// </summary>
        private ZmfBitmap _zmfBitmap;
        private JCMediaDeviceVideoCanvas mCanvas;

        private string _screenShareName;

        //鼠标是否在工具栏
        private bool _topButtonStopUp;

        /// <summary>
        /// Remembered so StopRender can cancel the same stream by requesting size None.
        /// </summary>
        private string _screenUri;

        /// <summary>
        /// The delegate instance is stored so that exactly this handler can be removed later.
        /// </summary>
        private JCManager.DgMediaEventHandler _mediaEvent;

        /// <summary>
        /// Frame size of the shared screen; while both are zero, UpdateDoodleControlSize does
        /// nothing.
        /// </summary>
        private double _videoScreenWidth, _videoScreenHeight;

        private PelleLin.Src.Conference.Doodle.DoodleAction _doodleAction;

        JCConfManager.OnConfMessageReceivedEvent _messageReceived;

        DispatcherTimer _toolBarDismissTimer;

        SelmeVex.Src.Doodle.DoodleTool _doodleTool;

        private void StartRender()
        {
            String screenRenderId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenRenderId;

            if (String.IsNullOrEmpty(screenRenderId))
            {
                return;
            }

            _screenUri = screenRenderId;

            // Asks the conference for the screen stream at the Huge picture size; StopRender
            // cancels it.
            JCConfManager.Shared.Conference.RequestScreenVideo(screenRenderId, JCConferencePictureSize.Huge);

            if (JCManager.Shared().RenderByZmf)
            {
                //显示共享的画面
                if (_zmfBitmap != null)
                {
                    _zmfBitmap.Dispose();
                    _zmfBitmap = null;
                }

                // Subscribes only once, so repeated StartRender calls do not raise each media
                // event twice.
                if (_mediaEvent == null)
                {
                    _mediaEvent = new JCManager.DgMediaEventHandler(OnEventHandler);
                    JCManager.Shared().MediaEventHandler += _mediaEvent;
                }

                if (mCanvas == null)
                {
                    // Created once in Zoom mode; the frame size and render start come back through
                    // OnEventHandler.
                    mCanvas = JCManager.Shared().MediaDevice.startVideo(screenRenderId, JCMediaDeviceRenderMode.Zoom);
                    renderImg.Source = mCanvas.videoView;
                }
            }
            else
            {
                if (mCanvas != null)
                {
                    JCManager.Shared().MediaDevice.stopVideo(mCanvas);
                    mCanvas = null;
                }

                if (_zmfBitmap == null)
                {
                    // The callback runs for each frame: it sets the image, resizes the annotation
                    // layer only when the frame size changes, and calls videoRenderStarted, which
                    // does its work only on the first frame.
                    _zmfBitmap = new ZmfBitmap(screenRenderId, (renderId, source, width, height, angle) =>
                    {
                        if (source != null)
                        {
                            renderImg.Source = source;
                            if (_videoScreenWidth != width || _videoScreenHeight != height)
                            {
                                _videoScreenWidth = width;
                                _videoScreenHeight = height;
                                UpdateDoodleControlSize();
                            }

                            videoRenderStarted();
                        }
                    }, null);
                }
            }
        }

        private void StopRender()
        {
            if (_mediaEvent != null)
            {
                JCManager.Shared().MediaEventHandler -= _mediaEvent;
                _mediaEvent = null;
            }

            if (!String.IsNullOrEmpty(_screenUri))
            {
                // Requesting size None for the remembered id ends the stream requested in
                // StartRender.
                JCConfManager.Shared.Conference.RequestScreenVideo(_screenUri, JCConferencePictureSize.None);
            }

            if (mCanvas != null)
            {
                JCManager.Shared().MediaDevice.stopVideo(mCanvas);
                mCanvas = null;
            }

            if (_zmfBitmap != null)
            {
                _zmfBitmap.Dispose();
                _zmfBitmap = null;
            }
        }

        private void videoRenderStarted()
        {
            // Only the first call after LoadScreenShare made the loading grid visible gets past
            // this line; it collapses the grid below, so later frames return here.
            if (gdLoading.Visibility != Visibility.Visible) { return; }

            if (_doodleAction == null)
            {
                _doodleAction = OnDoodleAction;
                ucDoodle.OnDoodleAction += _doodleAction;
            }
            // Drawing stays disabled until the doodle tool becomes visible; see
            // DoodleToolVisibleChanged.
            ucDoodle.IsEnabled = false;

            ucDoodle.DoodleCanvas.Children.Clear();
            // Old annotations from an earlier share are deleted one by one and then the list is
            // emptied, so a new share starts blank.
            ucDoodle.DoodlePresenter.Annotations.ForEach(a => { a.Delete(); });
            ucDoodle.DoodlePresenter.Annotations.Clear();

            if (_messageReceived == null)
            {
                _messageReceived = new JCConfManager.OnConfMessageReceivedEvent(onMessageReceive);
                JCConfManager.Shared.ConfMessageReceivedEvent += _messageReceived;
            }

            // Names longer than 10 characters are cut: "Alexandra Smith" becomes "Alexandra ..."
            // (the first ten characters plus three dots).
            string someone = _screenShareName.Length > 10 ? _screenShareName.Substring(0, 10) + "..." : _screenShareName;
            idTextBlock.Text = String.Format(Strings.SomeoneScreen, someone);
            gdLoading.Visibility = Visibility.Collapsed;

            // When someone else's screen is showing, any open ScreenShareMenuWindow is closed.
            if (JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId != JCManager.Shared().Client.userId &&
                ScreenShareMenuWindow.singleton != null)
            {
                ScreenShareMenuWindow.sharedInstance().Close();
            }
        }

        private void OnEventHandler(int eventId, string json)
        {
            // Media events are handled only on the canvas path; on the bitmap path mCanvas is null
            // and they are ignored.
            if (mCanvas == null) { return; }
            JObject data = JObject.Parse(json);

            if (eventId == (int)JCMediaDeviceEvent.VideoFrameSizeChanged ||
                eventId == (int)JCMediaDeviceEvent.VideoRenderStarted)
            {
                // The event's Window value is compared with the canvas view, so events for other
                // video renders are ignored.
                IntPtr drawRoot = new IntPtr(data.Value<int>("Window"));
                if (mCanvas.videoView.Equals(drawRoot))
                {
                    _videoScreenWidth = data.Value<double>("Width");
                    _videoScreenHeight = data.Value<double>("Height");
                    UpdateDoodleControlSize();

                    if (eventId == (int)JCMediaDeviceEvent.VideoRenderStarted)
                    {
                        videoRenderStarted();
                    }
                }
            }
        }

        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateDoodleControlSize();
        }

        private void UpdateDoodleControlSize()
        {
            // Fits the video into the control and keeps its aspect ratio. For a 1920x1080 frame in
            // a 1000x500 control, 500*1920/1080 ≈ 888.9 < 1000, so the layer is 888.9x500. In an
            // 800x600 control, 600*1920/1080 ≈ 1066.7 is not less than 800, so the layer is
            // 800x450.
            if (_videoScreenWidth == 0 && _videoScreenHeight == 0) { return; }

            double videoWidth, videoHeight;
            if (this.ActualWidth > this.ActualHeight * _videoScreenWidth / _videoScreenHeight)
            {
                videoWidth = this.ActualHeight * _videoScreenWidth / _videoScreenHeight;
                videoHeight = this.ActualHeight;
            }
            else
            {
                videoWidth = this.ActualWidth;
                videoHeight = this.ActualWidth * _videoScreenHeight / _videoScreenWidth;
            }

            ucDoodle.Width = videoWidth;
            ucDoodle.Height = videoHeight;
            ucDoodle.SetDoodleCanvasSize(videoWidth, videoHeight);
        }

        private void OnDoodleAction(DoodleControl doodleControl, JCDoodleAction action)
        {
            // Ignores actions from other doodle controls that share the same handler type.
            if (doodleControl != ucDoodle) { return; }

            // Each local stroke is serialized and broadcast as a ScreenShareDoodle message;
            // onMessageReceive does the reverse on the other side.
            String data = JCConfManager.Shared.DoodlePresenter.Doodle.stringFromDoodleAction(action);
            JCConfManager.Shared.Conference.SendMessage(DoodlePresenter.ScreenShareDoodle, data);
        }

        private void onMessageReceive(String type, String content, String fromUserId)
        {
            // Other conference message types are left for their own handlers.
            if (!String.Equals(DoodlePresenter.ScreenShareDoodle, type))
            {
                return;
            }

            JCDoodleAction action = JCConfManager.Shared.DoodlePresenter.Doodle.doodleActionFromString(content);
            // Content that does not parse into an action is dropped.
            if (action != null)
            {
                ucDoodle.onDoodleReceived(action);
            }
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            // Entering the grid cancels a pending 3-second dismiss timer.
            if (_toolBarDismissTimer != null)
            {
                _toolBarDismissTimer.Stop();
                _toolBarDismissTimer = null;
            }
        }

        private void Grid_MouseLeave(object sender, MouseEventArgs e)
        {
            StartDismissTimer();
        }

        private void StartDismissTimer()
        {
            // At most one dismiss timer exists; when it fires after 3 seconds, it only stops
            // itself and clears the field.
            if (_toolBarDismissTimer != null) { return; }

            _toolBarDismissTimer = new DispatcherTimer();
            _toolBarDismissTimer.Interval = TimeSpan.FromSeconds(3);
            _toolBarDismissTimer.Tick += (object s, EventArgs ee) =>
            {
                _toolBarDismissTimer.Stop();
                _toolBarDismissTimer = null;
            };

            _toolBarDismissTimer.Start();
        }

        private void BtnPaint_Click(object sender, RoutedEventArgs e)
        {
            // The first click creates the tool window; later clicks hide a visible tool and return,
            // or make a hidden one visible before the Show call below.
            if (_doodleTool == null)
            {
                _doodleTool = new SelmeVex.Src.Doodle.DoodleTool();
                _doodleTool.Width = 200;
                _doodleTool.eraserButtonContainer.Visibility = Visibility.Collapsed;//小尺寸不需要限制，默认本人允许涂鸦

                _doodleTool.DoodleView = ucDoodle;
                ucDoodle.CurrentBrushColor = _doodleTool.CurrentBrushColor;

                var conferenceWindow = ConferenceWindow.CurrentWindow();
                if (conferenceWindow != null)
                {
                    _doodleTool.Owner = conferenceWindow;
                    _doodleTool.Top = conferenceWindow.Top + 100;
                    // The tool is placed 100 units below the conference window's top and centred
                    // over this control; for example, a control 1000 wide and the 200-wide tool
                    // give Left = window.Left + 400.
                    _doodleTool.Left = conferenceWindow.Left + (this.ActualWidth - _doodleTool.Width) / 2;
                }

                // Tool visibility drives whether ucDoodle accepts drawing.
                _doodleTool.IsVisibleChanged += DoodleToolVisibleChanged;
            }
            else if (_doodleTool.Visibility == Visibility.Visible)
            {
                _doodleTool.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                _doodleTool.Visibility = Visibility.Visible;
            }

            // Presenters get the tool buttons and the tool stays shown; other users have the tool
            // shown only long enough to run its download handler, then hidden, which leaves
            // drawing disabled.
            if (JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.Type == JCConferenceParticipantType.Presenter)
            {
                _doodleTool.spBtns.Visibility = Visibility.Visible;
                _doodleTool.Show();
            }
            else
            {
                _doodleTool.spBtns.Visibility = Visibility.Collapsed;
                _doodleTool.Show();
                _doodleTool.DownloadButton_Click(null, null);
                _doodleTool.Hide();
            }
        }

        private void DoodleToolVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Drawing on the shared screen is enabled exactly while the doodle tool is visible.
            if (_doodleTool.Visibility == Visibility.Visible)
            {
                ucDoodle.IsEnabled = true;
            }
            else
            {
                ucDoodle.IsEnabled = false;
            }
        }

        public void CloseDoodleTool()
        {
            // Does nothing if the tool was never opened.
            _doodleTool?.btnToolClose_Click(null, null);
        }

        private void btnDidMute_OnClick(object sender, RoutedEventArgs e)
        {
            if (PelleLin.Src.Conference.Main.ConferenceWindow.CurrentWindow() != null)
                ConferenceWindow.CurrentWindow().BtnDidMute();
        }

        private void managerButton_Click(object sender, RoutedEventArgs e)
        {
            // The conference window is set back to the normal state before SwitchMemberList is
            // called on it.
            ConferenceWindow.CurrentWindow().WindowState = WindowState.Normal;
            ConferenceWindow.CurrentWindow().SwitchMemberList();
        }

        private void MoreButton_Click(object sender, RoutedEventArgs e)
        {
            MyMessageBox.ShowNotImplementation();
        }

        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            // Read by the 2-second tick; while true the toolbar is not slid away.
            _topButtonStopUp = true;
        }

        private void Button_MouseLeave(object sender, MouseEventArgs e)
        {
            _topButtonStopUp = false;
        }

        private void TopBar_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void muteButton_Click(object sender, RoutedEventArgs e)
        {
            if (PelleLin.Src.Conference.Main.ConferenceWindow.CurrentWindow() != null)
                ConferenceWindow.CurrentWindow().EnableAudio();
        }
    }
}
