namespace Zenvato.Mtc
{
    public enum EN_MTC_VIDEO_PATTERN_TYPE
    {
        /* <SOLO mode. It takes up all the space in the window. */
        EN_MTC_VIDEO_PATTERN_SOLO = 0,
        /* <Average window mode. It consumes all the space in the window and averagely divides it into a grid along the maximum width and height of the window. */
        EN_MTC_VIDEO_PATTERN_TILE = 2,
        /* <Cinema mode, the screen is divided into upper and lower sections, the upper part is the video, and the lower part is the box in the chat style. */
        EN_MTC_VIDEO_PATTERN_CINEMA = 3,
        /* <Picture-in-picture mode, the window is divided into a big view and a small view, the big view window is fully displayed, and the small view is displayed in the bottom right corner of the big view.*/
        EN_MTC_VIDEO_PATTERN_PIP = 4
    }
}
