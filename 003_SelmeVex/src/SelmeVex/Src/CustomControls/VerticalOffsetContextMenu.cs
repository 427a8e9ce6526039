using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 弹在按钮上方或下方（Placement Top/Bottom）的菜单：打开后按实际宽度水平居中到 PlacementTarget
    /// </summary>
    public class VerticalOffsetContextMenu : ContextMenu
    {
        protected override void OnOpened(RoutedEventArgs e)
        {
            base.OnOpened(e);
            var target = PlacementTarget as FrameworkElement;
            if (target != null && (Placement == PlacementMode.Top || Placement == PlacementMode.Bottom))
            {
                HorizontalOffset = (target.ActualWidth - ActualWidth) / 2;
            }
        }
    }
}
