/*
 * Shows the signed-in user's account name and nickname, and opens the rename and change-password
 * dialogs. UpdateUI is subscribed to the account manager's nickname-changed action for the
 * window's lifetime and is removed when the window closes, so a rename accepted by the server
 * refreshes the nickname and shows a success message.
 */
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SelmeVex.Src.Main
{
	public partial class PersonalCenterWindow : Window
	{
		public PersonalCenterWindow()
		{
			this.InitializeComponent();
			// Phone logins relabel the account field as a phone number.
			if (JCManager.Shared().LoginType == JMLoginType.Phone)
			{
				this.userNameText.SetResourceReference(TextBlock.TextProperty, "STRING_PhoneNumber");
			}
			this.nickName.Text = JCAccountManager.Shared.Nickname;
			this.userName.Text = JCManager.Shared().Client.userId;
			JCAccountManager.Shared.NicknameChangedAction += this.UpdateUI;
			base.Closed += delegate { JCAccountManager.Shared.NicknameChangedAction -= this.UpdateUI; };
		}

		private void UpdateUI()
		{
			MessageWindow.ShowOnWindow(this, "pack://application:,,,/Res/MeetingIcon/success-56.png", Strings.RenameSuccess, 3, false);
			// An empty nickname falls back to the user id.
			if (string.IsNullOrEmpty(JCAccountManager.Shared.Nickname))
			{
				this.nickName.Text = JCManager.Shared().Client.userId;
				return;
			}
			this.nickName.Text = JCAccountManager.Shared.Nickname;
		}

		private void CloseBtn_Click(object sender, RoutedEventArgs e)
		{
			JCAccountManager.Shared.NicknameChangedAction -= this.UpdateUI;
			base.Close();
		}

		private void titleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			base.DragMove();
		}

		/// <summary>
		/// An empty result sends nothing. The shown nickname changes only when
		/// NicknameChangedAction fires.
		/// </summary>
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
