/*
 * Picks a picture-size level for the equal-split layout with a base level for one view or fewer,
 * up to four, or more. A 1080P maximum then raises it by one enum step while there are at most
 * nine views.
 */
using static JCSDK.JCConference;

namespace PelleLin.Src.Conference.Participant
{
    /// <summary>
    /// 等分布局下按画面数和会议的最大分辨率选视频档位（VideoLevelIndex = JCConferencePictureSize 的值）
    /// </summary>
    public static class MaxResolutionToResolution
    {
        /// <summary>
        /// maxResolution 同 JMSetting.JMSettingMaxResolution：0 为 360P，1 为 720P，2 为 1080P；1080P 时每档高一级
        /// </summary>
        public static int EqualMode(int viewCount, int maxResolution)
        {
            JCConferencePictureSize size;
            if (viewCount <= 1)
            {
                size = JCConferencePictureSize.Picture_3SubHalfInterval;
            }
            else if (viewCount <= 4)
            {
                size = JCConferencePictureSize.Picture_6SubHalfInterval;
            }
            else
            {
                size = JCConferencePictureSize.Picture_12SubHalfInterval;
            }
            // Example: 3 views at maxResolution 2 step from Picture_6SubHalfInterval to the next
            // enum value, but 10 views keep Picture_12SubHalfInterval.
            if (maxResolution >= 2 && viewCount <= 9)
            {
                size = size + 1;
            }
            return (int)size;
        }
    }
}
