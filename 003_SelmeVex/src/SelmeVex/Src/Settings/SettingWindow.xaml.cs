/*
 * Shows a settings window in which four buttons pick one of four panels (meeting, video, audio,
 * record), and only the chosen panel is visible. Picking the video panel adds one to the shared
 * CameraRenderCount on JMSetting.Shard(), and leaving that panel or closing the window takes it
 * off again. On close, the window stops the camera through JCManager.Shared().MediaDevice once the
 * count reaches zero. The window can be dragged by a border, and it widens or narrows as the
 * settings button's width changes.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Settings
{
    /// <summary>
    /// SettingWindow.xaml 的交互逻辑
    /// </summary>

    public partial class SettingWindow : Window
    {
        /// <summary>
        /// The field _settingMode starts at meetingSetting, the first member, so choosing that mode
        /// first does not run updateUI.
        /// </summary>
        public enum SettingModes { 
            meetingSetting,
            VideoSetting,
            AudioSetting,
            RecordSetting,
        };

        public SettingWindow()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The setter only acts when the mode really changes, so clicking the current panel's
        /// button again neither reruns updateUI nor counts the camera a second time.
        /// </summary>
        public SettingWindow.SettingModes SettingMode
        {
            get
            {
                return _settingMode;
            }
            private set
            {
                if (this._settingMode!=value)
                {
                    _settingMode = value;
                    updateUI();
                }
            }
        }

        private SettingWindow.SettingModes _settingMode;
        /// <summary>
        /// This flag is true while this window holds one unit of CameraRenderCount, so it is taken
        /// off at most once.
        /// </summary>
        private Boolean isneedTosubtract;

        public event DeviceSelectChanged DeviceSelectChangedEvent;

        /// <summary>
        /// Gives back this window's hold before the zero check. For example, a count of 1 from the
        /// video panel drops to 0, and the camera is stopped.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (isneedTosubtract)
            {
                isneedTosubtract = false;
                JMSetting.Shard().CameraRenderCount --;
            }
            if (JMSetting.Shard().CameraRenderCount==0)
            {
                JCManager.Shared().MediaDevice.stopCamera();
            }
            base.OnClosing(e);
        }

        private void updateUI()
        {
            meetingSettingView.Visibility = _settingMode == SettingModes.meetingSetting ? Visibility.Visible : Visibility.Collapsed;
            videoSettingView.Visibility = _settingMode == SettingWindow.SettingModes.VideoSetting ? Visibility.Visible : Visibility.Collapsed;
            recordSettingView.Visibility = _settingMode == SettingWindow.SettingModes.RecordSetting ? Visibility.Visible : Visibility.Collapsed;
            audioSettingView.Visibility = _settingMode == SettingWindow.SettingModes.AudioSetting ? Visibility.Visible : Visibility.Collapsed;
            // Entering video mode adds one and sets the flag, and any other mode takes it off
            // once.
            if (_settingMode == SettingWindow.SettingModes.VideoSetting)
            {
                JMSetting.Shard().CameraRenderCount++;
                isneedTosubtract = true;
            }
            else
            {
                if (isneedTosubtract)
                {
                    isneedTosubtract = false;
                    JMSetting.Shard().CameraRenderCount --;
                }
            }
        }
        private void Closebtn_Click(object sender, RoutedEventArgs e)
        {

            this.Close();
        }
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void meetingSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            SettingMode = SettingWindow.SettingModes.meetingSetting;
        }

        private void videoSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            SettingMode = SettingWindow.SettingModes.VideoSetting;
        }

        private void audioSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            SettingMode = SettingWindow.SettingModes.AudioSetting;
        }

        private void recordSettingBtn_Click(object sender, RoutedEventArgs e)
        {
            SettingMode = SettingWindow.SettingModes.RecordSetting;
        }

        private void SettingBtn_SizeChanged(object sender, SizeChangedEventArgs e)
        {

           // A previous width of 0 is skipped. For example, a button growing from 80 to 100 widens
           // the window by 20.
           if (e.PreviousSize.Width!=0)
           {
               this.Width += e.NewSize.Width - e.PreviousSize.Width;
           }
         
        }


    }
}
