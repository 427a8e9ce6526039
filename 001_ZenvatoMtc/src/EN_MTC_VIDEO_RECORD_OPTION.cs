namespace Zenvato.Mtc
{
    public enum EN_MTC_VIDEO_RECORD_OPTION
    {
        /* no audio data example:Surveillance video */
        EN_MTC_VIDEO_RECORD_WITHOUT_AUDIO = 0,
        /* Match the video record video and audio record audio */
        EN_MTC_VIDEO_RECORD_MATCH_VIDEO = 1,
        /* only audio data with microphone of this SDK */
        EN_MTC_VIDEO_RECORD_MICROPHONE = 2,
        /* only audio data with speaker of this SDK */
        EN_MTC_VIDEO_RECORD_SPEAKER = 3,
        /* mix microphone and speaker */
        EN_MTC_VIDEO_RECORD_BOTH = 4
    }
}
