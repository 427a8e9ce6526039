/*
 * Settings page for meeting defaults. Each toggle is loaded from JMSetting's shared instance in
 * the constructor, and when the user changes it the new state is written back, which saves at
 * once.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.Settings
{
    /// <summary>
    /// MeetingSetting.xaml 的交互逻辑
    /// </summary>
    public partial class MeetingSetting : UserControl
    {
        public MeetingSetting()
        {
            InitializeComponent();
            OpenCameraBtn.IsChecked = JMSetting.Shard().IsCameraOnWhenJoinMeeting;
            OpenMicBtn.IsChecked = JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting;
            autoCopyLinkBtn.IsChecked = JMSetting.Shard().IsCopyLinkWhenJoinMeeting;
            ParticipantRemindBtn.IsChecked = JMSetting.Shard().IsParticipantJoinOrLeaveRemindOn;
            // HD mode shows as on only when the stored limit is 1080P.
            HDModeBtn.IsChecked = JMSetting.Shard().MaxResolution == JMSetting.JMSettingMaxResolution.MaxResolution1080P;
            // The HD row is visible only for accounts that report 1080P support.
            HDModeStackPanel.Visibility = JCAccountManager.Shared.Is1080P ? Visibility.Visible : Visibility.Collapsed;
            Av1Btn.IsChecked = JMSetting.Shard().IsAV1;
            H264Btn.IsChecked = !JMSetting.Shard().IsAV1;

            // The handlers are attached after the initial IsChecked values are set, so loading the
            // page does not write settings back.
            Av1Btn.Checked += VideoModeBtn_Checked;
            H264Btn.Checked += VideoModeBtn_Checked;
            HDModeBtn.Click += HDModeBtn_Click;
        }

        void HDModeBtn_Click(object sender, RoutedEventArgs e)
        {
            // Turning HD off stores 720P; this page never stores 360P.
            JMSetting.Shard().MaxResolution = HDModeBtn.IsChecked.Value ? JMSetting.JMSettingMaxResolution.MaxResolution1080P : JMSetting.JMSettingMaxResolution.MaxResolution720P;
        }

        /// <summary>
        /// Both codec buttons share this handler and read Av1Btn, so the stored flag follows
        /// Av1Btn's state whichever button was checked.
        /// </summary>
        void VideoModeBtn_Checked(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsAV1 = Av1Btn.IsChecked.Value;
        }
        
        /// <summary>
        /// The click handlers below copy a toggle's state straight into the matching JMSetting
        /// property.
        /// </summary>
        private void OpenCameraBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsCameraOnWhenJoinMeeting = OpenCameraBtn.IsChecked.Value;
        }

        private void OpenMicBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting = OpenMicBtn.IsChecked.Value;
        }

        private void autoCopyLinkBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsCopyLinkWhenJoinMeeting = autoCopyLinkBtn.IsChecked.Value;
        }

        private void ParticipantRemindBtn_Click(object sender, RoutedEventArgs e)
        {
            JMSetting.Shard().IsParticipantJoinOrLeaveRemindOn = ParticipantRemindBtn.IsChecked.Value;
        }
    }
}
