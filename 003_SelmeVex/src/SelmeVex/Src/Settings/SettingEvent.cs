/*
 * Lists the selectable device kinds, and declares a callback that receives a kind and the chosen
 * device id.
 */
namespace SelmeVex.Src.Settings
{
    public enum DeviceType
    {
        Camera,
        Intput,
        Output,
        AspectRatio
    }

    public delegate void DeviceSelectChanged(DeviceType deviceType, string deviceId);
}
