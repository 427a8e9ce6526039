/*
 * Lists two alert kinds: muting all audio or muting all video.
 */
namespace SelmeVex.Src.Meeting.AlertView
{
    public enum AlertType
    {
        MuteAllAudio,
        MuteAllVideo
    }
}
