using System;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 无边框窗口的最小化/最大化/关闭按钮；最大化交给窗口自己处理（MaxBtnClick）
    /// </summary>
    public partial class WindowButton : UserControl
    {
        public event Action MaxBtnClick;

        public WindowButton()
        {
            InitializeComponent();
        }

        private void MinBtn_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).WindowState = WindowState.Minimized;
        }

        private void MaxBtn_Click(object sender, RoutedEventArgs e)
        {
            MaxBtnClick?.Invoke();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }
    }
}
