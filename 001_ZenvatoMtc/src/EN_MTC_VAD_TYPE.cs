namespace Zenvato.Mtc
{
    public enum EN_MTC_VAD_TYPE
    {
        /* normal VAD mode */
        EN_MTC_VAD_NORMAL = 0,
        /* low VAD mode */
        EN_MTC_VAD_LOW = 1,
        /* mid VAD mode */
        EN_MTC_VAD_MID = 2,
        /* high VAD mode */
        EN_MTC_VAD_HIGH = 3
    }
}
