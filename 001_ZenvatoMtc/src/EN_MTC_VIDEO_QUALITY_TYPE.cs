namespace Zenvato.Mtc
{
    public enum EN_MTC_VIDEO_QUALITY_TYPE
    {
        /* low quality */
        EN_MTC_VIDEO_QUALITY_LOW = 0,
        /* middle quality */
        EN_MTC_VIDEO_QUALITY_MIDDLE = 1,
        /* high quality */
        EN_MTC_VIDEO_QUALITY_HIGH = 2
    }
}
