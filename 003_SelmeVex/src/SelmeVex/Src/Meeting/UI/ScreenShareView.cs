/*
 * Shows another participant's shared screen, drawing frames either through a native video canvas
 * painted via an ImageBrush or through a ZmfBitmap that delivers frame images, picked by
 * JCManager's RenderByZmf flag. Load checks that someone else is sharing, shows a loading banner
 * and calls StartVideoRender, and each start path first tears down the other. A RenderModeChanged
 * subscription re-runs the start with the stored render id when the flag flips. Both paths write
 * the video's pixel size into shared fields and call UpdateSize, which sizes gdContainer. The
 * first frame hides the banner, and StopVideoRender releases both paths and unsubscribes.
 */
using JCSDK;
using static JCSDK.JCMediaDevice;
using SelmeVex;
using SelmeVex.Utils;
using Newtonsoft.Json.Linq;
using Zenvato.Zmf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;

namespace SelmeVex.Src.Meeting.UI {
    public partial class ScreenShareView : UserControl {

        /// <summary>
        /// UniformWindow fits the whole frame inside the control and keeps its aspect ratio;
        /// Uniform100 shows the video at its pixel size adjusted for screen scaling and allows drag
        /// panning.
        /// </summary>
        private enum ScaleType {
            UniformWindow,
            Uniform100
        }

        /// <summary>
        /// Starts as UniformWindow, the enum's zero value, and changes only through SetScaleType.
        /// </summary>
        private ScaleType _scaleType;

        /// <summary>
        /// Set by the first rendered frame and cleared by StopVideoRender; Load uses it to choose
        /// between the loading banner and the name label.
        /// </summary>
        private bool _videoRenderStarted;

        /// <summary>
        /// Kept so RenderModeChanged can restart the same stream under the other render path.
        /// </summary>
        private string _renderId;

        /// <summary>
        /// Guards the RenderModeChanged subscription so repeated StartVideoRender calls attach the
        /// handler once, and StopVideoRender detaches it once.
        /// </summary>
        private bool _addRenderModeChangedEvent;

        // 硬件渲染
        private Border _hardwareRenderImage;
        private ImageBrush _hardwareImageBrush;
        private JCMediaDeviceVideoCanvas _videoCanvas;
        /// <summary>
        /// Held so the same delegate instance can later be removed from MediaEventHandler.
        /// </summary>
        private JCManager.DgMediaEventHandler _mediaEvent;

        // 软件渲染
        private Border _softwareRenderImage;
        private ZmfBitmap _videoBitmap;

        //视频宽高
        private double _videoScreenWidth;
        /// <summary>
        /// Video frame size in pixels, swapped on the software path for 90 or 270 degree rotation;
        /// both zero means no size is known yet and UpdateSize does nothing.
        /// </summary>
        private double _videoScreenHeight;

        public ScreenShareView() {
            this.InitializeComponent();
            
        }
        public void Load(JMMeeting meeting) {
            if (meeting == null) {
                return;
            }
            // An empty screen user id means nobody is sharing, so nothing is shown.
            var screenUserId = meeting.ConfInfo.ScreenUserId;
            if (string.IsNullOrEmpty(screenUserId)) {
                return;
            }
            // The local user's own share is not rendered here.
            if (meeting.ConfInfo.SelfParticipant.UserId != screenUserId) {
                // 获取共享者名称
                var name = meeting.ConfInfo.Participant(screenUserId).DisplayName;
                // Names longer than 10 characters are cut to their first 10 characters plus "...",
                // so a 14-character name shows 10 characters and the ellipsis.
                var showName = (name.Length > 10) ?
                    name.Substring(0, 10) + "..." :
                    name;
                if (!_videoRenderStarted) {
                    // 视频还没初始化
                    gdLoading.Visibility = Visibility.Visible;
                    tbLoading.Text = string.Format(Strings.SomeoneStartedScreenSharing, showName);
                }
                // The name label stays hidden while the loading banner is up;
                // UpdateUIWhenVideoRenderStarted swaps them when the first frame arrives.
                tbName.Visibility = _videoRenderStarted ? Visibility.Visible : Visibility.Collapsed;
                tbName.Text = string.Format(Strings.SharingScreenFormat, showName);
                StartVideoRender(meeting.ConfInfo.ScreenRenderId);
            }
        }
        public void StartVideoRender(string renderId) {
            if (string.IsNullOrEmpty(renderId)) {
                return;
            }
            _renderId = renderId;
            // The two paths exclude each other because each start method stops the other first.
            if (JCManager.Shared().RenderByZmf) {
                StartHardwareRender(renderId);
            } else {
                StartSoftwareRender(renderId);
            }
            if (!_addRenderModeChangedEvent) {
                _addRenderModeChangedEvent = true;
                JCManager.Shared().RenderModeChanged += RenderModeChanged;
            }
        }
        public void StopVideoRender() {
            // Resetting the flag lets a later Load show the loading banner again.
            _videoRenderStarted = false;
            _renderId = null;
            StopHardwareRender();
            StopSoftwareRender();
            if (_addRenderModeChangedEvent) {
                _addRenderModeChangedEvent = false;
                JCManager.Shared().RenderModeChanged -= RenderModeChanged;
            }
        }
        private void RenderModeChanged() {
            StartVideoRender(_renderId);
        }
        /// <summary>
        /// The canvas is created once; a later call with a different id swaps the source on the
        /// existing canvas through replace instead of restarting it.
        /// </summary>
        private void StartHardwareRender(string videoRenderId) {
            StopSoftwareRender();
            if (_videoCanvas == null) {
                if (_mediaEvent == null) {
                    // Registered before startVideo; OnEventHandler matches events to this canvas
                    // by its window handle.
                    _mediaEvent = new JCManager.DgMediaEventHandler(OnEventHandler);
                    JCManager.Shared().MediaEventHandler += _mediaEvent;
                }
                _videoCanvas = JCManager.Shared().MediaDevice.startVideo(videoRenderId, JCMediaDeviceRenderMode.ACS);
                if (_hardwareRenderImage == null) {
                    _hardwareRenderImage = new Border();
                    // 如果不加UI介入，那么是看不到视频的（也就是说界面事件的刷新会触发视频的刷新）
                    if (!videoContainer.Children.Contains(_hardwareRenderImage)) {
                        // Inserted at index 0 so it sits beneath any other children of
                        // videoContainer.
                        videoContainer.Children.Insert(0, _hardwareRenderImage);
                    }
                    if (_hardwareImageBrush == null) {
                        // The canvas view is painted as a brush with Uniform stretch, so the frame
                        // keeps its aspect ratio inside the border.
                        _hardwareImageBrush = new ImageBrush(_videoCanvas.videoView);
                        _hardwareImageBrush.Stretch = Stretch.Uniform;
                        _hardwareRenderImage.Background = _hardwareImageBrush;
                    }
                }
            } else if (_videoCanvas.videoSource != videoRenderId) {
                _videoCanvas.replace(videoRenderId);
            }
        }
        /// <summary>
        /// Each step is skipped when its resource was never created, so this can run while the
        /// hardware path is idle; events are unhooked before the canvas is stopped.
        /// </summary>
        private void StopHardwareRender() {
            if (_mediaEvent != null) {
                JCManager.Shared().MediaEventHandler -= _mediaEvent;
                _mediaEvent = null;
            }
            if (_videoCanvas != null) {
                JCManager.Shared().MediaDevice.stopVideo(_videoCanvas);
                _videoCanvas = null;
            }
            if (_hardwareRenderImage != null) {
                if (videoContainer.Children.Contains(_hardwareRenderImage)) {
                    videoContainer.Children.Remove(_hardwareRenderImage);
                }
                _hardwareRenderImage = null;
            }
            _hardwareImageBrush = null;
        }
        /// <summary>
        /// Events arrive as JSON; only ids 27 and 28 whose Window matches this canvas are handled,
        /// both updating the frame size, and only 27 also marks rendering as started.
        /// </summary>
        private void OnEventHandler(int eventId, string json) {
            if (_videoCanvas == null) {
                return;
            }
            var evt = JObject.Parse(json);
            if (eventId == 27 || eventId == 28) {
                // The Window value is read as an int and widened to IntPtr so it can be compared
                // with the canvas view.
                var window = new IntPtr(evt.Value<int>("Window"));
                if (_videoCanvas.videoView.Equals(window)) {
                    _videoScreenWidth = evt.Value<double>("Width");
                    _videoScreenHeight = evt.Value<double>("Height");
                    UpdateSize();
                    // 视频第一帧
                    if (eventId == 27) {
                        UpdateUIWhenVideoRenderStarted();
                    }
                }
            }
        }
        private void StartSoftwareRender(string videoRenderId) {
            StopHardwareRender();
            // A bitmap bound to a different render id is disposed so a new one is created below
            // for the new id.
            if (_videoBitmap != null && _videoBitmap.RenderId != videoRenderId) {
                _videoBitmap.Dispose();
                _videoBitmap = null;
            }
            if (_softwareRenderImage == null) {
                _softwareRenderImage = new Border();
                // 如果不加UI介入，那么是看不到视频的（也就是说界面事件的刷新会触发视频的刷新）
                if (!videoContainer.Children.Contains(_softwareRenderImage)) {
                    videoContainer.Children.Insert(0, _softwareRenderImage);
                }
            }
            if (_videoBitmap == null) {
                // The first callback receives frame images: it stores the size with width and
                // height swapped at 90 or 270 degrees, so a 1080x1920 frame at 90 is stored as
                // 1920x1080, then repaints and rotates the border. The second callback only
                // updates size and rotation.
                _videoBitmap = new ZmfBitmap(videoRenderId, (renderId, source, width, height, angle) => {
                    // Frames that arrive after StopSoftwareRender cleared the border are ignored.
                    if (source != null && _softwareRenderImage != null) {
                        if (angle == 90 || angle == 270) {
                            _videoScreenWidth = height;
                            _videoScreenHeight = width;
                        } else {
                            _videoScreenWidth = width;
                            _videoScreenHeight = height;
                        }
                        UpdateSize();
                        var imageBrush = new ImageBrush(source);
                        imageBrush.Stretch = Stretch.Uniform;
                        _softwareRenderImage.Background = imageBrush;
                        _softwareRenderImage.LayoutTransform = new RotateTransform(angle);
                        UpdateUIWhenVideoRenderStarted();
                    }
                }, (renderId, source, width, height, angle) => {
                    if (angle == 90 || angle == 270) {
                        _videoScreenWidth = height;
                        _videoScreenHeight = width;
                    } else {
                        _videoScreenWidth = width;
                        _videoScreenHeight = height;
                    }
                    UpdateSize();
                    if (_softwareRenderImage != null) {
                        _softwareRenderImage.LayoutTransform = new RotateTransform(angle);
                    }
                });
            }
        }
        private void StopSoftwareRender() {
            if (_videoBitmap != null) {
                _videoBitmap.Dispose();
                _videoBitmap = null;
            }
            if (_softwareRenderImage != null) {
                if (videoContainer.Children.Contains(_softwareRenderImage)) {
                    videoContainer.Children.Remove(_softwareRenderImage);
                }
                _softwareRenderImage = null;
            }
        }
        /// <summary>
        /// Does nothing when the mode is unchanged; otherwise it resizes and updates the cursor to
        /// match the new mode.
        /// </summary>
        private void SetScaleType(ScaleType type) {
            if (_scaleType == type) {
                return;
            }
            _scaleType = type;
            UpdateSize();
            UpdateCursor();
        }
        /// <summary>
        /// 设置显示尺寸
        /// </summary>
        private void UpdateSize() {
            // Returns before any division while no frame size is known.
            if (_videoScreenWidth == 0 && _videoScreenHeight == 0) {
                return;
            }
            var width = 0.0;
            var height = 0.0;
            if (_scaleType == ScaleType.UniformWindow) {
                // Compares the control's width with the video's width at full control height. For
                // a 1000x500 control and 1920x1080 video, 500*1920/1080 is about 889, which is
                // less than 1000, so the result is 889x500.
                if (this.ActualWidth > this.ActualHeight * _videoScreenWidth / _videoScreenHeight) {
                    // 根据高度计算
                    width = this.ActualHeight * _videoScreenWidth / _videoScreenHeight;
                    height = this.ActualHeight;
                } else {
                    width = this.ActualWidth;
                    height = this.ActualWidth * _videoScreenHeight / _videoScreenWidth;
                }
            } else if (_scaleType == ScaleType.Uniform100) {
                width = _videoScreenWidth;
                height = _videoScreenHeight;
                //得到真正的宽度
                var logicalWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
                var physicalWidth = WindowsApi.PrimaryScreenWidth();
                // 获取视频窗口所在的屏幕id
                int index = WindowsApi.GetScreenIndex(new WindowInteropHelper(Window.GetWindow(this)).Handle);
                System.Drawing.Rectangle rect = System.Windows.Forms.Screen.AllScreens[index].Bounds;
                //计算窗口的物理尺寸
                double physicalScreenWidth = rect.Width * logicalWidth / physicalWidth;
                double ratio = WindowsApi.GetScreenRect(index).Width / physicalScreenWidth;
                width = width / ratio;
                height = height / ratio;
            }
            gdContainer.Width = width;
            gdContainer.Height = height;
        }
        /// <summary>
        /// Always sets the started flag, but swaps the banner for the name label only while the
        /// banner is visible, so later frames change nothing else.
        /// </summary>
        private void UpdateUIWhenVideoRenderStarted() {
            _videoRenderStarted = true;
            if (gdLoading.Visibility != Visibility.Visible) {
                return;
            }
            gdLoading.Visibility = Visibility.Collapsed;
            tbName.Visibility = Visibility.Visible;
        }
        private void UpdateCursor() {
            // An enabled ucDoodle overrides the mode cursor with a pen.
            if (ucDoodle.IsEnabled) {
                scrollViewer.Cursor = Cursors.Pen;
                return;
            }
            scrollViewer.Cursor = _scaleType == ScaleType.UniformWindow ? Cursors.Arrow : Cursors.Hand;
        }

        /// <summary>
        /// Refits the video whenever the control's size changes, which UniformWindow depends on.
        /// </summary>
        private void MainGrid_SizeChanged(object sender, SizeChangedEventArgs e) {
            UpdateSize();
        }

        #region 拖拽

        /// <summary>
        /// Last mouse position in scrollViewer coordinates during a drag; null when no drag is
        /// active.
        /// </summary>
        private Point? lastDragPoint;

        private void scrollViewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // Dragging pans only in Uniform100, and not while ucDoodle is enabled.
            if (_scaleType == ScaleType.UniformWindow || ucDoodle.IsEnabled) {
                return;
            }
            var pos = e.GetPosition(scrollViewer);
            // The viewport size excludes the scrollbars, so presses beyond it do not start a drag.
            if (pos.X <= scrollViewer.ViewportWidth && pos.Y < scrollViewer.ViewportHeight) //make sure we still can use the scrollbars
            {
                lastDragPoint = pos;
                // Capture keeps MouseMove events coming even when the pointer leaves scrollViewer
                // during the drag.
                Mouse.Capture(scrollViewer);
            }
        }

        private void scrollViewer_MouseMove(object sender, MouseEventArgs e) {
            if (lastDragPoint.HasValue) {
                var posNow = e.GetPosition(scrollViewer);

                // Offsets move against the mouse delta so the content follows the pointer:
                // dragging 30 to the right lowers the horizontal offset by 30.
                var dX = posNow.X - lastDragPoint.Value.X;
                var dY = posNow.Y - lastDragPoint.Value.Y;

                // Storing the new point makes each move apply only the increment since the
                // previous event.
                lastDragPoint = posNow;
                scrollViewer.ScrollToHorizontalOffset(scrollViewer.HorizontalOffset - dX);
                scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - dY);
            }
        }

        private void scrollViewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            // Capture is released and the drag point is cleared on every left-button release, even
            // if no drag started.
            scrollViewer.ReleaseMouseCapture();
            lastDragPoint = null;
        }

        #endregion
    }
}
