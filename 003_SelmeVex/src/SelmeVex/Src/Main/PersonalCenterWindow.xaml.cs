using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using SelmeVex.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace SelmeVex.Src.Main
{
	public partial class PersonalCenterWindow : Window
	{
		public PersonalCenterWindow()
		{
			this.InitializeComponent();
			if (JCManager.Shared().LoginType == JMLoginType.Phone)
			{
				this.userNameText.SetResourceReference(TextBlock.TextProperty, "STRING_PhoneNumber");
			}
			this.nickName.Text = JCAccountManager.Shared.Nickname;
			this.userName.Text = JCManager.Shared().Client.userId;
			JCAccountManager.Shared.NicknameChangedAction = (Action)Delegate.Combine(JCAccountManager.Shared.NicknameChangedAction, new Action(this.UpdateUI));
			base.Closed += delegate { JCAccountManager.Shared.NicknameChangedAction = (Action)Delegate.Remove(JCAccountManager.Shared.NicknameChangedAction, new Action(this.UpdateUI)); };
		}

		private void UpdateUI()
		{
			string text = "pack://application:,,,/Res/MeetingIcon/success-56.png";
			string renameSuccess = Strings.RenameSuccess;
			WindowsApi.GetScreenIndex(new WindowInteropHelper(this).Handle);
			MessageWindow.ShowOnWindow(this, text, renameSuccess, 3, false);
			if (string.IsNullOrEmpty(JCAccountManager.Shared.Nickname))
			{
				this.nickName.Text = JCManager.Shared().Client.userId;
				return;
			}
			this.nickName.Text = JCAccountManager.Shared.Nickname;
		}

		private void CloseBtn_Click(object sender, RoutedEventArgs e)
		{
			JCAccountManager.Shared.NicknameChangedAction = (Action)Delegate.Remove(JCAccountManager.Shared.NicknameChangedAction, new Action(this.UpdateUI));
			base.Close();
		}

		private void titleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			base.DragMove();
		}

		private void EditNamebtn_Click(object sender, RoutedEventArgs e)
		{
			string text = InputMessageWindow.ShowDialog(this, Strings.Rename, JCAccountManager.Shared.Nickname, MessageBoxButton.OKCancel, null, false, null);
			if (!string.IsNullOrEmpty(text))
			{
				JCAccountManager.Shared.UpdateNicknameToServer(text);
			}
		}

		private void ChangePasswordBtn_Click(object sender, RoutedEventArgs e)
		{
			new ChangePasswordWindow().ShowDialog(this);
		}
	}
}
