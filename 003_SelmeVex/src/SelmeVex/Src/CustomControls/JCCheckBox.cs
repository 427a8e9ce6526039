using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 设置页、会议窗口使用的复选框（标准 CheckBox 外观）
    /// </summary>
    public class JCCheckBox : CheckBox
    {
    }
}
