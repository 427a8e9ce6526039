using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 设置页使用的单选按钮（标准 RadioButton 外观）
    /// </summary>
    public class JCRadioButton : RadioButton
    {
    }
}
