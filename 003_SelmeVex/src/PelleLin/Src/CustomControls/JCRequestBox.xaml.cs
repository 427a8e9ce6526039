/*
 * Displays a titled accept-or-decline window and reports the user's choice through the
 * ButtonActionOkOrCancel callback that the caller assigns. Each button first closes the window and
 * then invokes the callback, passing true only for OK; if no callback is assigned, the choice is
 * dropped.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SelmeVex;
using MahApps.Metro.Controls;
using Newtonsoft.Json.Linq;

namespace PelleLin.Src.CustomControls
{
    public partial class JCRequestBox : Window
    {
        public static readonly string TagRequestShare = "RequestShare";
        /// <summary>
        /// Assigned by the caller before the user clicks. It runs after Close, so it always finds
        /// the window already closed.
        /// </summary>
        public Action<bool> ButtonActionOkOrCancel;

        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JCRequestBox), new PropertyMetadata(""));
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(JCRequestBox), new PropertyMetadata(""));

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }


        public JCRequestBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The header close button reports the same decline as Cancel, so every button that leaves
        /// the window triggers exactly one callback.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            if (ButtonActionOkOrCancel != null)
                ButtonActionOkOrCancel(false);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            if (ButtonActionOkOrCancel != null)
                ButtonActionOkOrCancel(true);

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            if (ButtonActionOkOrCancel != null)
                ButtonActionOkOrCancel(false);
        }
    }    
}
