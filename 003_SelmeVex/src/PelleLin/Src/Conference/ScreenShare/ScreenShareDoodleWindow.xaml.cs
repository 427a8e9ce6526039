// ScreenShareDoodleWindow.xaml.cs
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using PelleLin.Src.Conference;
using static PelleLin.Src.Conference.JCConfManager;
using PelleLin.Src.Conference.Doodle;
using static JCSDK.JCDoodle;
using Newtonsoft.Json.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using static SelmeVex.JCManager;
using SelmeVex.Utils;

namespace PelleLin.Src.Conference.ScreenShare
{
    /// <summary> 桌面共享窗口 </summary>
    public partial class ScreenShareDoodleWindow
    {
        /// <summary>
        /// Action-type codes that OnDoodleAction and onMessageReceive compare against
        /// JCDoodleAction.actionType to decide whether an action is cached, broadcast or empties
        /// the cache.
        /// </summary>
        private const int DoodleActionShare = 512;
        private const int DoodleActionClearScreenCache = 259;
        private const int DoodleActionReceive = 260;
        /// <summary>
        /// Media event id that OnEventHandler reacts to; every other event from the media handler
        /// is ignored.
        /// </summary>
        private const int CaptureWindowsChangedEvent = 22;

        /// <summary>
        /// Keeps the subscribed handler so OnClosing can detach it and null it, and so the
        /// constructor's null check attaches it only once per instance.
        /// </summary>
        private OnConfMessageReceivedEvent _messageReceived;
        /// <summary>
        /// The list belongs to the doodle control's presenter. Both size-update methods replay it
        /// after the canvas is resized, so whatever is added here is redrawn after a resize.
        /// </summary>
        private List<JCDoodleAction> DoodleActionCaches
        {
            get { return doodleControl.DoodlePresenter.DoodleActionCaches; }
        }

        /// <summary>
        /// The text before the first underscore decides the share kind everywhere in this class:
        /// "desktop" means a whole monitor, and anything else means a window whose handle is the
        /// number after the last underscore.
        /// </summary>
        public string DesktopOrWindowId { get; set; }
        /// <summary>
        /// Only capture-size events whose "Capture" field equals this value resize the overlay, so
        /// it must be set before such events arrive.
        /// </summary>
        public String CaptureId { get; set; }

        private double _coverX;
        private double _coverY;
        /// <summary>
        /// Records the covered window's origin in physical pixels; UpdateSizeForWindowShare scales
        /// it into WPF units when it positions the overlay.
        /// </summary>
        public void SetCoverRect(double x, double y, double width, double height)
        {
            _coverX = x;
            _coverY = y;
        }

        /// <summary>
        /// Capture size in physical pixels from the latest matching capture event. It stays zero
        /// until that event arrives, and both size methods treat zero as "size not known yet".
        /// </summary>
        private int _screenWidth;
        private int _screenHeight;
    
        /// <summary>
        /// Turning the border off zeroes BorderThickness at once. Turning it on takes effect only
        /// at the next UpdateSizeForWindowShare, which sets a red border _borderWidth thick.
        /// </summary>
        public bool ShowBorder
        {
            get { return _showBorder; }
            set
            {
                _showBorder = value;
                if (!_showBorder)
                    BorderThickness = new Thickness(0);
            }
        }
        private bool _showBorder;
        /// <summary>
        /// Index into Screen.AllScreens, set by SetScreenIndex and used to place the tool and size
        /// the overlay; 0 unless a valid id says otherwise.
        /// </summary>
        private int _screenIndex;
        /// <summary>
        /// Border width in WPF units. It is added on every side, so the window grows by twice this
        /// value while the doodle area keeps its size.
        /// </summary>
        private double _borderWidth = 5;
        /// <summary>
        /// Handle of the shared window. It stays zero for desktop shares, which lets
        /// DoodleToolVisibleChanged skip restoring a window.
        /// </summary>
        private IntPtr _hWnd = IntPtr.Zero;

        /// <summary>
        /// The screen is resolved before anything can call ShowDoodleTool or a size method, since
        /// both index Screen.AllScreens with _screenIndex. After that the window subscribes to the
        /// menu bar's doodle message, conference messages, media events and its own control's
        /// actions.
        /// </summary>
        public ScreenShareDoodleWindow(string desktopOrWindowId)
        {
            InitializeComponent();
            DesktopOrWindowId = desktopOrWindowId;
            SetScreenIndex(desktopOrWindowId);
            Messenger.Default.Register<string>(this, ScreenShareMenuWindow.DoodleButtonClick, doodleButtonClickMessenger);

            if (_messageReceived == null)
            {
                _messageReceived = onMessageReceive;
                JCConfManager.Shared.ConfMessageReceivedEvent += _messageReceived;
            }

            if (_mediaEvent == null)
            {
                _mediaEvent = OnEventHandler;
                SelmeVex.JCManager.Shared().MediaEventHandler += _mediaEvent;
            }

            doodleControl.OnDoodleAction += OnDoodleAction;
        }

        private void Label_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowDesktopBorber();
        }

        /// <summary>
        /// Makes the four edge grids around the doodle area visible.
        /// </summary>
        private void ShowDesktopBorber()
        {
            BorderTop.Visibility = Visibility.Visible;
            BorderBottom.Visibility = Visibility.Visible;
            BorderLeft.Visibility = Visibility.Visible;
            BorderRight.Visibility = Visibility.Visible;
        }
        

        /// <summary>
        /// The doodle tool is detached and closed first so its visibility handler cannot run
        /// against a closing window. After that the messenger, conference-message, media-event and
        /// doodle-action subscriptions are removed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_doodleTool != null)
            {
                _doodleTool.IsVisibleChanged -= DoodleToolVisibleChanged;
                _doodleTool.Close();
                _doodleTool = null;
            }
            Messenger.Default.Unregister<string>(this, ScreenShareMenuWindow.DoodleButtonClick);
            if (_messageReceived != null)
            {
                JCConfManager.Shared.ConfMessageReceivedEvent -= _messageReceived;
                _messageReceived = null;
            }
            if (_mediaEvent != null)
            {
                SelmeVex.JCManager.Shared().MediaEventHandler -= _mediaEvent;
                _mediaEvent = null;
            }
            doodleControl.OnDoodleAction -= OnDoodleAction;
        }

        /// <summary>
        /// Runs when the menu bar sends DoodleButtonClick. For a desktop share the bar is made an
        /// owned window of this overlay, so it stays above the full-screen layer.
        /// </summary>
        private void doodleButtonClickMessenger(string message)
        {
            ShowDoodleTool();
            if (DesktopOrWindowId.Split('_')[0] == "desktop" && ScreenShareMenuWindow.singleton != null)
            {
                ScreenShareMenuWindow.singleton.Owner = this;
            }
        }
        
        /// <summary>
        /// The first call builds the tool, places it 120 units below the top of the shared monitor
        /// centred horizontally, and shows it. Later calls toggle between Visible and Collapsed,
        /// which raises DoodleToolVisibleChanged.
        /// </summary>
        private void ShowDoodleTool()
        {
            if (_doodleTool == null)
            {
                _doodleTool = new SelmeVex.Src.Doodle.DoodleTool();
                _doodleTool.Width = 200;
                _doodleTool.eraserButtonContainer.Visibility = Visibility.Collapsed;
                _doodleTool.DoodleView = doodleControl;
                _doodleTool.Owner = this;
                // Screen bounds are in physical pixels; multiplying by
                // SystemParameters.PrimaryScreenWidth / WindowsApi.PrimaryScreenWidth turns them
                // into WPF units, using the primary screen's ratio for every monitor. Example with
                // a ratio of 1280/1920 and a 1920-wide screen at Left 1920: Left becomes 1280 and
                // the width 1280, so the 200-wide tool goes at 1280 + (1280 - 200) / 2 = 1820.
                var rect = System.Windows.Forms.Screen.AllScreens[_screenIndex].Bounds;
                var sW = SystemParameters.PrimaryScreenWidth;
                var pw = WindowsApi.PrimaryScreenWidth();
                _doodleTool.Top = rect.Top * sW / pw + 120;
                _doodleTool.Left = rect.Left * sW / pw + (rect.Width * sW / pw - _doodleTool.Width) / 2;
                _doodleTool.IsVisibleChanged += DoodleToolVisibleChanged;
                _doodleTool.Show();
            }
            else
            {
                if (_doodleTool.Visibility == Visibility.Visible)
                    _doodleTool.Visibility = Visibility.Collapsed;
                else
                    _doodleTool.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Covers the whole monitor in WPF units. Once a capture size is known, it sizes the doodle
        /// control to the captured area and replays the cached actions when SetDoodleCanvasSize
        /// reports true.
        /// </summary>
        private void UpdateSizeForDesktopShare()
        {
            var rect = System.Windows.Forms.Screen.AllScreens[_screenIndex].Bounds;
            var sW = SystemParameters.PrimaryScreenWidth;
            var pw = WindowsApi.PrimaryScreenWidth();
            Left = rect.Left * sW / pw;
            Top = rect.Top * sW / pw;
            Width = rect.Width * sW / pw;
            Height = rect.Height * sW / pw;
            if (_screenWidth>0 && _screenHeight>0)
            {
                var currentWidth = rect.Width * sW / pw;
                // scale is the width from GetScreenRect divided by the monitor's width in WPF
                // units, so dividing capture pixels by it gives WPF units. If GetScreenRect
                // reports 1920 and the monitor is 1280 units wide, scale is 1.5 and a 1920x1080
                // capture gives a 1280x720 canvas.
                var scale = WindowsApi.GetScreenRect(_screenIndex).Width / currentWidth;
                var w = _screenWidth / scale;
                var h = _screenHeight / scale;

                doodleControl.Width = w;
                doodleControl.Height = h;
                if (doodleControl.SetDoodleCanvasSize(w, h))
                {
                    foreach (var doodleAction in DoodleActionCaches)
                    {
                        doodleControl.handleDrawAction(doodleAction);
                    }
                }
            }
        }

        /// <summary>
        /// Returns without change until a capture size is known. Otherwise it puts the overlay on
        /// the covered window's origin and sizes it to the capture. With the border on, the window
        /// moves up and left by _borderWidth and grows by twice that, so the doodle area itself
        /// still lines up with the window.
        /// </summary>
        private void UpdateSizeForWindowShare()
        {

            if (_screenWidth == 0 || _screenHeight == 0)
                return;
            var sW = SystemParameters.PrimaryScreenWidth;
            var pw = WindowsApi.PrimaryScreenWidth();

            var x1 = _coverX * sW / pw;
            var y1 = _coverY * sW / pw;
            if (_showBorder)
            {
                Left = x1 - _borderWidth;
                Top = y1 - _borderWidth;
            }
            else
            {
                Left = x1;
                Top = y1;
            }

            // The monitor is looked up again from the window handle on every resize, so the scale
            // comes from the monitor that holds the window at that moment.
            SetScreenIndex(DesktopOrWindowId);
            var scrRect = System.Windows.Forms.Screen.AllScreens[_screenIndex].Bounds;
            var currentWidth = scrRect.Width * sW / pw;
            var scale = WindowsApi.GetScreenRect(_screenIndex).Width / currentWidth;
            var w = _screenWidth / scale;
            var h = _screenHeight / scale;

            if (_showBorder)
            {
                Width = w + _borderWidth * 2;
                Height = h + _borderWidth * 2;
                BorderBrush = Brushes.Red;
                BorderThickness = new Thickness(_borderWidth);
            }
            else
            {
                Width = w;
                Height = h;
            }

            doodleControl.Width = w;
            doodleControl.Height = h;
            if (doodleControl.SetDoodleCanvasSize(w, h))
            {
                foreach (var doodleAction in DoodleActionCaches)
                {
                    doodleControl.handleDrawAction(doodleAction);
                }
            }
        }

        /// <summary>
        /// "desktop_&lt;n&gt;" selects monitor n and falls back to 0 when n is past the last
        /// monitor, so "desktop_1" on a single-monitor system gives 0. Any other id is read as a
        /// window handle, and the monitor holding most of that window is found. An empty id, a zero
        /// handle or no match leaves _screenIndex unchanged; a non-numeric tail makes Parse throw.
        /// </summary>
        private void SetScreenIndex(string screenId)
        {
            if (string.IsNullOrEmpty(screenId))
            {
                return;
            }
            if (screenId.Split('_')[0] == "desktop")
            {
                _screenIndex = int.Parse(screenId.Split('_').Last());
                if (_screenIndex >= System.Windows.Forms.Screen.AllScreens.Length)
                {
                    _screenIndex = 0;
                }
            }
            else
            {
                var split = screenId.LastIndexOf("_");
                var s = screenId.Substring(split+1);
                _hWnd = new IntPtr(Int32.Parse(s));
                if (_hWnd == IntPtr.Zero)
                {
                      return;   
                }
                var currentScreen = System.Windows.Forms.Screen.FromHandle(_hWnd);
                for (int i = 0; i < System.Windows.Forms.Screen.AllScreens.Count(); i++)
                {
                    if (currentScreen.Equals(System.Windows.Forms.Screen.AllScreens[i]))
                    {
                        _screenIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// While the tool is shown, a minimised shared window is restored and the overlay gets a
        /// black background with alpha 2. When the tool is hidden, the background returns to alpha
        /// 0.
        /// </summary>
        private void DoodleToolVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_doodleTool.Visibility == Visibility.Visible)
            {
                if (_hWnd != IntPtr.Zero)
                {
                    if (WindowsApi.IsIconic(_hWnd))
                    {
                        WindowsApi.OpenIcon(_hWnd);
                    }
                } 
                Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(2, 0, 0, 0));
                return;
            }
            Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0, 0, 0, 0));
            
        }

        /// <summary>
        /// Only actions from this window's own control are handled. Share actions are cached
        /// locally for replay after a resize. Clear-cache actions are turned into a string and sent
        /// to the conference as a ScreenShareDoodle message. Other types are neither cached nor
        /// sent here.
        /// </summary>
        private void OnDoodleAction(DoodleControl control, JCDoodleAction action)
        {
            if (doodleControl != control)
                return;

            if (action.actionType == DoodleActionShare)
            {
                DoodleActionCaches.Add(action);
            }
            else if (action.actionType == DoodleActionClearScreenCache)
            {
                string str = JCConfManager.Shared.DoodlePresenter.Doodle.stringFromDoodleAction(action);

                var selfUserId = JCConfManager.Shared.Conference.ConferenceInfo.ScreenUserId;

                JCConfManager.Shared.Conference.SendMessage(DoodlePresenter.ScreenShareDoodle, str, null);
                
            }
        }

        /// <summary>
        /// Ignores any message type other than ScreenShareDoodle, and ignores a null parse result.
        /// Every parsed action is drawn first. A clear-cache action then empties the cache, and a
        /// receive action is appended, so later resizes replay the same picture.
        /// </summary>
        private void onMessageReceive(String type, String content, String fromUserId)
        {
            if (!String.Equals(DoodlePresenter.ScreenShareDoodle, type))
                return;

            var doodleAction = JCConfManager.Shared.DoodlePresenter.Doodle.doodleActionFromString(content);

            if (doodleAction != null)
            {
                doodleControl.onDoodleReceived(doodleAction);
                if (doodleAction.actionType == DoodleActionClearScreenCache)
                {
                    DoodleActionCaches.Clear();
                }
                else if (doodleAction.actionType == DoodleActionReceive)
                {
                    DoodleActionCaches.Add(doodleAction);
                }
            }
        }

        private SelmeVex.Src.Doodle.DoodleTool _doodleTool;

        private DgMediaEventHandler _mediaEvent;
        /// <summary>
        /// Reads the Capture, Width and Height fields from the event JSON. When Capture matches
        /// this window's CaptureId, it stores the new pixel size and lays the overlay out again as
        /// a desktop or window share; a payload that is not JSON makes Parse throw.
        /// </summary>
        private void OnEventHandler(int eventId, string json)
        {
            if (eventId != CaptureWindowsChangedEvent)
                return;
            JObject message = JObject.Parse(json);
            string capture = message.Value<string>("Capture");
            if (CaptureId == capture)
            {
                _screenWidth = message.Value<int>("Width");
                _screenHeight = message.Value<int>("Height");
                if (DesktopOrWindowId.Split('_')[0] == "desktop")
                {
                    UpdateSizeForDesktopShare();
                }
                else
                {
                    UpdateSizeForWindowShare();
                }
            }
        }

        /// <summary>
        /// Closes the tool through its close-button handler with null arguments; does nothing if
        /// the tool was never created.
        /// </summary>
        public void CloseDoodleTool()
        {
            _doodleTool?.btnToolClose_Click(null,null);
        }
    }
}
