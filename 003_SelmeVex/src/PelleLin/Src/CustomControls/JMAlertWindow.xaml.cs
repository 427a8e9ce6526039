/*
 * A window whose constructor only loads its XAML; it defines no behaviour or data of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace PelleLin.Src.CustomControls
{
    /// <summary>
    /// JMAlertWindow.xaml 的交互逻辑
    /// </summary>
    public partial class JMAlertWindow : Window
    {
        public JMAlertWindow()
        {
            InitializeComponent();
        }
    }
}
