/*
 * Defines three device kinds and a callback that carries the kind and a device id string.
 */
namespace PelleLin.Src.Conference.Main
{
    public enum DeviceType
    {
        Camera,
        Intput,
        Output
    }

    public delegate void DeviceSelectChanged(DeviceType deviceType, string deviceId);
}
