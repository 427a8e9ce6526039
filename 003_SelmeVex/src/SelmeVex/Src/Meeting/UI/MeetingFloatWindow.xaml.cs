/*
 * A small floating meeting window. Its back, end, mic and camera buttons, and its close button,
 * all report to one callback, ButonAction, which the owner supplies; the window itself only
 * toggles a local camera preview. Load builds the preview for the local participant, subscribes
 * once to the shared camera-change event and syncs the render state right away. Clear stops the
 * render and unsubscribes. Because OnClosing calls Clear even when the close is cancelled, Load
 * must be called again afterwards to resume camera tracking.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using JCSDK;
using SelmeVex.Src.CustomControls;


namespace SelmeVex.Src.Meeting.UI
{
    /// <summary>
    /// MeetingFloatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingFloatWindow : Window
    {
        public enum ButtonActionType
        {
            Back, End, Mic, Camera
        }

        /// <summary>
        /// Receives every button action and the close attempt. When it is null, clicks do nothing
        /// and the window closes normally.
        /// </summary>
        public Action<MeetingFloatWindow, ButtonActionType> ButonAction;

        public MeetingViewModel ViewModel
        {
            get
            {
                return DataContext as MeetingViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// ButtonMic_Click only reports Mic to the callback, so the owner sets this to show the
        /// resulting state. The guard writes only on a real change.
        /// </summary>
        public bool MicButtonSelected
        {
            get
            {
                return btnMic.IsSelected;
            }
            set
            {
                if (btnMic.IsSelected != value)
                {
                    btnMic.IsSelected = value;
                }
            }
        }

        public bool CameraButtonSelected
        {
            get
            {
                return btnCamera.IsSelected;
            }
            set
            {
                if (btnCamera.IsSelected != value)
                {
                    btnCamera.IsSelected = value;
                }
            }
        }

        private MemberVideoView _videoView = null; //显示本地视频窗口
        private Action _cameraChanged = null; //摄像头状态回调
        /// <summary>
        /// True while the preview is expanded; set only by ShowVideo.
        /// </summary>
        private bool _showVideo = false;

        /// <summary>
        /// Both null guards make repeat calls cheap: the view is built once and the handler is
        /// subscribed once. The final CameraChanged() call applies the current camera state,
        /// because the event only reports later changes.
        /// </summary>
        public void Load(JMMeeting meeting)
        {
            //本地视图
            if (_videoView == null)
            {
                _videoView = new MemberVideoView();
                _videoView.MemberModel = meeting.DequeueMemberModelFromDataSource(meeting.ConfInfo.SelfParticipant.UserId);
                VideoViewContainer.Children.Add(_videoView);
            }

            if (_cameraChanged == null)
            {
                _cameraChanged = CameraChanged;
                JCManager.Shared().CameraChanged += _cameraChanged;
            }
            CameraChanged();
        }

        public void Clear()
        {
            if (_videoView != null)
            {
                _videoView.StopVideoRender();
            }

            if (_cameraChanged != null)
            {
                JCManager.Shared().CameraChanged -= _cameraChanged;
                // Nulling the field lets a later Load subscribe again instead of skipping.
                _cameraChanged = null;
            }
        }

        public MeetingFloatWindow()
        {
            InitializeComponent();

            Icon = AppDefine.AppIcon;
            //禁用掉录制按钮的点击
            _recordingView.StopBtn.Visibility = Visibility.Collapsed;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (ButonAction != null)
            {
                // Turns the close into a Back action and leaves hiding or closing the window to
                // the owner.
                e.Cancel = true;
                ButonAction.Invoke(this, ButtonActionType.Back);
            }

            Clear();
            base.OnClosing(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Lets the user drag the window by any left press that reaches the window.
            DragMove();
        }

        /// <summary>
        /// Places the window near the top-right of the chosen screen, and ignores an index past the
        /// screen count. Screen bounds are scaled by SystemParameters.PrimaryScreenWidth /
        /// WindowsApi.PrimaryScreenWidth(). For example, with a ratio of 1, bounds X=1920,
        /// Width=1920 and a window Width of 300, Left = 1920 + 1920 - 300 - 100 = 3440 and Top =
        /// bounds.Top + 100.
        /// </summary>
        public void SetLocation(int screenIndex)
        {
            if (screenIndex >= System.Windows.Forms.Screen.AllScreens.Count())
            {
                return;
            }

            double screenWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
            double virtualWidth = SelmeVex.Utils.WindowsApi.PrimaryScreenWidth();

            var bounds = System.Windows.Forms.Screen.AllScreens[screenIndex].Bounds;
            Left = bounds.X * screenWidth / virtualWidth + (bounds.Width * screenWidth / virtualWidth - Width - 100);
            Top = bounds.Top * screenWidth / virtualWidth + 100;
        }

        private void CameraChanged()
        {
            if (_videoView != null)
            {
                if (JCManager.Shared().MediaDevice.cameraOpen)
                {
                    _videoView.StartVideoRender(JCManager.Shared().DefaultCameraId);
                }
                else
                {
                    _videoView.StopVideoRender();
                }
            }
        }

        /// <summary>
        /// The window height is 187 with the preview and 92 without it.
        /// </summary>
        private void ShowVideo(bool show)
        {
            _showVideo = show;
            if (_showVideo)
            {
                Height = 187;
            }
            else
            {
                Height = 92;
            }

            if (_videoView != null)
            {
                _videoView.Visibility = _showVideo ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void ButtonShrink_Click(object sender, RoutedEventArgs e)
        {
            // The button state is read before it flips, so "selected" means the preview is hidden.
            // First click: ShowVideo(false), IsSelected becomes true, label reads ShowVideos. Next
            // click: ShowVideo(true), IsSelected becomes false, label reads HideVideos.
            ShowVideo(btnShrink.IsSelected);
            btnShrink.IsSelected = !btnShrink.IsSelected;
            btnShrink.SetResourceReference(ContentProperty, btnShrink.IsSelected ? "STRING_ShowVideos" : "STRING_HideVideos");
        }

        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            if (ButonAction != null)
            {
                ButonAction.Invoke(this, ButtonActionType.Back);
            }
        }

        private void ButtonMic_Click(object sender, RoutedEventArgs e)
        {
            if (ButonAction != null)
            {
                ButonAction.Invoke(this, ButtonActionType.Mic);
            }
        }

        private void ButtonCamera_Click(object sender, RoutedEventArgs e)
        {
            if (ButonAction != null)
            {
                ButonAction.Invoke(this, ButtonActionType.Camera);
            }
        }

        private void ButtonEnd_Click(object sender, RoutedEventArgs e)
        {
            if (ButonAction != null)
            {
                ButonAction.Invoke(this, ButtonActionType.End);
            }
        }
    }
}
