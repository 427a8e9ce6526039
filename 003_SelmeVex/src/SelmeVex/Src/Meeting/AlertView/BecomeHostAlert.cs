/*
 * Shown to a participant who has just become host when the previous host had muted everyone's
 * audio and/or turned off everyone's video: it names the previous host and offers to lift the
 * restriction at once. Modeless, over the meeting window; "OK" calls the conference's MuteAll(false)
 * and/or EnableAllVideo(true), the reverse of what the member list's mute-all alerts call.
 */
using System.Windows;
using SelmeVex.Src.CustomControls;

namespace SelmeVex.Src.Meeting.AlertView
{
    public static class BecomeHostAlert
    {
        /// <summary>
        /// 前主持人已全体静音并关闭全体视频
        /// </summary>
        public static void ShowMuteAllVideoAndAudioWindow(JMMeeting meeting, string preHostName)
        {
            Show(meeting, string.Format(Strings.Get("STRING_PreHostMuteAllVideoAndAudioFormat"), preHostName),
                null, Strings.OK, true, true);
        }

        /// <summary>
        /// 前主持人已全体静音
        /// </summary>
        public static void ShowMuteAllAudioWindow(JMMeeting meeting, string preHostName)
        {
            Show(meeting, string.Format(Strings.Get("STRING_PreHostMuteAllAudioFormat"), preHostName),
                Strings.StayMuted, Strings.Unmute, true, false);
        }

        /// <summary>
        /// 前主持人已关闭全体视频
        /// </summary>
        public static void ShowMuteAllVideoWindow(JMMeeting meeting, string preHostName)
        {
            Show(meeting, string.Format(Strings.Get("STRING_PreHostMuteAllVideoFormat"), preHostName),
                null, Strings.OK, false, true);
        }

        private static void Show(JMMeeting meeting, string text, string cancelTitle, string okTitle, bool unmuteAudio, bool openVideo)
        {
            if (meeting == null)
            {
                return;
            }
            JMMessageBox box = JMMessageBox.ShowWithoutDialog(meeting.MeetingWindow, text, Strings.YouAreHostNow,
                MessageBoxButton.OKCancel, cancelTitle, okTitle);
            box.OKorCancelButtonAction += (bool ok) =>
            {
                if (!ok || meeting.State != JMMeetingState.Joined || !meeting.IsChairman)
                {
                    return;
                }
                if (unmuteAudio)
                {
                    meeting.ConfEngine.MuteAll(false);
                }
                if (openVideo)
                {
                    meeting.ConfEngine.EnableAllVideo(true);
                }
            };
        }
    }
}
