using System.Windows.Controls;

namespace PelleLin.Src.CustomControls.DatePicker.View
{
    /// <summary>
    /// DateTimePicker右侧打开日历的按钮
    /// </summary>
    public class IconButton : Button
    {
    }
}
