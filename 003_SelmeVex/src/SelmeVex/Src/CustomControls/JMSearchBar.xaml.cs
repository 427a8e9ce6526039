using System;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 搜索框：输入变化时通过 TextChanged 送出当前文字，右侧按钮清空
    /// </summary>
    public partial class JMSearchBar : UserControl
    {
        public event Action<string> TextChanged;

        public JMSearchBar()
        {
            InitializeComponent();
        }

        public void ClearText()
        {
            tbx.Text = string.Empty;
        }

        private void tbx_TextChanged(object sender, TextChangedEventArgs e)
        {
            clearBtn.Visibility = string.IsNullOrEmpty(tbx.Text) ? Visibility.Collapsed : Visibility.Visible;
            TextChanged?.Invoke(tbx.Text);
        }

        private void clearBtn_Click(object sender, RoutedEventArgs e)
        {
            ClearText();
            tbx.Focus();
        }
    }
}
