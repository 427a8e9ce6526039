using System;
using System.Windows;
using System.Windows.Controls;

namespace SelmeVex.Src.CustomControls
{
    /// <summary>
    /// 带标题栏的通用窗口：承载一个视图（入会设置、弹出的参会者列表/聊天）。
    /// 标题跟随语言字典，标题后可显示附加信息（如参会人数）。
    /// </summary>
    public partial class JMWindow : Window
    {
        /// <summary>
        /// 设置后，关闭按钮只调用它（例如仅隐藏窗口）；否则关闭窗口
        /// </summary>
        public event Action CloseButtonAction;

        /// <param name="titleKey">标题在语言字典中的键</param>
        /// <param name="titleMessage">标题后的附加信息，可为 null</param>
        /// <param name="resizable">false 时窗口大小固定</param>
        public JMWindow(string titleKey, string titleMessage = null, bool resizable = true)
        {
            InitializeComponent();
            TitleText.SetResourceReference(TextBlock.TextProperty, titleKey);
            SetResourceReference(TitleProperty, titleKey);
            TitleMessageText.Text = titleMessage;
            ResizeMode = resizable ? ResizeMode.CanResize : ResizeMode.NoResize;
        }

        public void AddView(UIElement view)
        {
            contentGrid.Children.Add(view);
        }

        public void RemoveView(UIElement view)
        {
            contentGrid.Children.Remove(view);
        }

        public void TitleMessageTextChange(string text)
        {
            TitleMessageText.Text = text;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            if (CloseButtonAction != null)
            {
                CloseButtonAction();
            }
            else
            {
                Close();
            }
        }
    }
}
