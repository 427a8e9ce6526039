namespace Zenvato.Mtc
{
    public enum EN_MTC_VIDEO_FILL_MODE_TYPE
    {
        /* Select the best display mode according to the width and height of the media stream */
        EN_MTC_VIDEO_FILL_MODE_AUTO = 0,
        /* Enlarge or reduce the video media stream until the limit of the display control is limited. */
        EN_MTC_VIDEO_FILL_FULL_SCREEN = 1,
        /* Enlarge or reduce the video media stream until the limit of the display control is limited.
         * In order to keep the width ratio of the video media  stream , the blank areas on both sides are displayed in
         * black if necessary. */
        EN_MTC_VIDEO_FILL_FULL_CONTENT = 2
    }
}
