/*
 * Declares a void callback that receives the StatisticsControl instance its caller passes.
 */
namespace PelleLin.Src.Conference.Statistics
{
    public delegate void CloseHandler(StatisticsControl control);
}
