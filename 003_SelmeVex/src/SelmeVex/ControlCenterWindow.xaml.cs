/*
 * Dialog for editing the account nickname: it is prefilled from the shared account manager, keeps
 * OK enabled only while the box holds text, and sends the new name to the server on OK.
 */
using System;
using System.Windows.Controls;
using SelmeVex.Src;

namespace SelmeVex {
    public partial class EditNameWindow : System.Windows.Window
    {
        /// <summary>
        /// EditNameWindow
        /// </summary>
        public EditNameWindow()
        {
            // Must run first, because it creates tbxName and btnOK, which the next lines use.
            this.InitializeComponent();
            if(!String.IsNullOrEmpty(JCAccountManager.Shared.Nickname)){
                this.tbxName.Text = JCAccountManager.Shared.Nickname;
            }
            // When no nickname is stored, Text never changes and TextChanged never fires, so this
            // call disables OK.
            this.EnableOKButton();
        }

        private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
                this.DragMove();
        }

        private void EnableOKButton(){
            string str = this.tbxName.Text;
            // Only length is checked, so a single space still enables OK.
            this.btnOK.IsEnabled = (str.Length > 0);
        }

        private void tbxName_TextChanged(object sender, TextChangedEventArgs e){
            this.EnableOKButton();
        }

        private void btnCancel_Click(object sender, System.Windows.RoutedEventArgs e){
            this.Close();
        }

        private void btnOK_Click(object sender, System.Windows.RoutedEventArgs e){
            JCAccountManager.Shared.UpdateNicknameToServer(this.tbxName.Text);
            this.Close();
        }
    }
}
