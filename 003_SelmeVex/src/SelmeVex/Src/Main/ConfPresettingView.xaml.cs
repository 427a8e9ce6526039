/*
 * Runs one shared window whose single view lets the user either create a meeting or join one, with
 * a microphone toggle and a local camera preview shown first. The static Show methods build the
 * window and view on first use; later calls only switch the mode and reactivate the window. When
 * the window closes, the device-change subscription is removed and both static references are
 * cleared, so the next Show call builds fresh ones. The camera preview is reference-counted
 * through a shared counter in JMSetting: the device is stopped only when no renderer is left. The
 * join button either starts a meeting or joins one, logging in anonymously first unless a
 * non-anonymous account is already logged in.
 */
using JCSDK;
using SelmeVex.Src.CustomControls;
using SelmeVex.Src.Meeting;
using SelmeVex.Src.Meeting.UI;
using SelmeVex.Src.Settings;
using SelmeVex.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SelmeVex.Src.Main
{
	public partial class ConfPresettingView : UserControl
	{
		/// <summary>
		/// Selects which inputs, size and button text the shared window shows; the view's _showMode
		/// is nullable, so the first UpdateUI call always applies a mode.
		/// </summary>
		public enum ShowModes
		{
			CreateMeeting,
			JoinMeeting
		}

		public static void ShowJoinMeetingWindow()
		{
			if (ConfPresettingView._singleWindow == null || ConfPresettingView._confPresettingView == null)
			{
				ConfPresettingView._confPresettingView = new ConfPresettingView();
				// When the window is built for the first time, _singleWindow is still null here,
				// so the resizing inside UpdateUI is skipped and the size is set explicitly below.
				ConfPresettingView._confPresettingView.UpdateUI(ConfPresettingView.ShowModes.JoinMeeting);
				ConfPresettingView._singleWindow = new JMWindow("STRING_JoinAMeeting", null, false);
				ConfPresettingView._singleWindow.AddView(ConfPresettingView._confPresettingView);
				ConfPresettingView._singleWindow.Height = 676.0;
				ConfPresettingView._singleWindow.Width = 520.0;
				ConfPresettingView._singleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				ConfPresettingView._singleWindow.Show();
				ConfPresettingView._singleWindow.Closed += new EventHandler(ConfPresettingView.SingleWindow_Closed);
				return;
			}
			// If the window is already in join mode, UpdateUI returns at once, so typed input and
			// the preview are left as they are.
			ConfPresettingView._confPresettingView.UpdateUI(ConfPresettingView.ShowModes.JoinMeeting);
			ConfPresettingView._singleWindow.Activate();
		}

		/// <summary>
		/// Create-mode counterpart of ShowJoinMeetingWindow; the window is shorter (584 instead of
		/// 676) because the meeting ID and nickname rows are hidden.
		/// </summary>
		public static void ShowCreateMeetingWindow()
		{
			if (ConfPresettingView._singleWindow == null || ConfPresettingView._confPresettingView == null)
			{
				ConfPresettingView._confPresettingView = new ConfPresettingView();
				ConfPresettingView._confPresettingView.UpdateUI(ConfPresettingView.ShowModes.CreateMeeting);
				ConfPresettingView._singleWindow = new JMWindow("STRING_NewMeeting", null, false);
				ConfPresettingView._singleWindow.AddView(ConfPresettingView._confPresettingView);
				ConfPresettingView._singleWindow.Height = 584.0;
				ConfPresettingView._singleWindow.Width = 520.0;
				ConfPresettingView._singleWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				ConfPresettingView._singleWindow.Show();
				ConfPresettingView._singleWindow.Closed += new EventHandler(ConfPresettingView.SingleWindow_Closed);
				return;
			}
			ConfPresettingView._confPresettingView.UpdateUI(ConfPresettingView.ShowModes.CreateMeeting);
			ConfPresettingView._singleWindow.Activate();
		}

		/// <summary>
		/// Closing raises SingleWindow_Closed, which clears both static references.
		/// </summary>
		public static void CloseJoinOrCreateWindow()
		{
			if (ConfPresettingView._singleWindow != null)
			{
				ConfPresettingView._singleWindow.Close();
			}
		}

		/// <summary>
		/// Without the unsubscribe, the JMSetting singleton would keep the discarded view alive and
		/// keep restarting the camera for it on device changes.
		/// </summary>
		private static void SingleWindow_Closed(object sender, EventArgs e)
		{
			if (ConfPresettingView._confPresettingView != null)
			{
				JMSetting.Shard().DeviceChanged -= ConfPresettingView._confPresettingView.DeviceChanged;
			}
			ConfPresettingView._singleWindow = null;
			ConfPresettingView._confPresettingView = null;
		}

		/// <summary>
		/// Returning when the mode is unchanged stops ShowCreateUI from running the camera and mic
		/// toggles again.
		/// </summary>
		private void UpdateUI(ConfPresettingView.ShowModes mode)
		{
			if (this._showMode == mode)
			{
				return;
			}
			this._showMode = mode;
			if (mode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				this.ShowCreateUI();
				return;
			}
			if (mode != ConfPresettingView.ShowModes.JoinMeeting)
			{
				return;
			}
			this.ShowJoinUI();
		}

		private void ShowCreateUI()
		{
			this.MeetingIDInputStackPanel.Visibility = Visibility.Collapsed;
			this.NickNameInputStackPanel.Visibility = Visibility.Collapsed;
			this.PasswordInputStackPanel.Visibility = Visibility.Visible;
			this.myCameraGrid.Margin = new Thickness(0.0, 3.0, 0.0, 0.0);
			this.btnJoin.SetResourceReference(ContentControl.ContentProperty, "STRING_NewMeeting");
			if (ConfPresettingView._singleWindow != null)
			{
				ConfPresettingView._singleWindow.Height = 584.0;
				ConfPresettingView._singleWindow.Width = 520.0;
				ConfPresettingView._singleWindow.TitleText.SetResourceReference(TextBlock.TextProperty, "STRING_NewMeeting");
				ConfPresettingView._singleWindow.SetResourceReference(Window.TitleProperty, "STRING_NewMeeting");
			}
			// Calls the click handler rather than setting IsSelected, so the preview also starts
			// or stops to match the saved create-time preference.
			if (JMSetting.Shard().IsCameraOnWhenJoinMeeting != this.btnCamera.IsSelected)
			{
				this.btnCamera_Click(this.btnCamera, new RoutedEventArgs());
			}
			if (JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting != this.btnMic.IsSelected)
			{
				this.btnMic_Click(this.btnMic, new RoutedEventArgs());
			}
			this.EnableJoinButton();
		}

		/// <summary>
		/// Clears any password error left from an earlier create attempt; unlike create mode, the
		/// toggles are not resynced with saved preferences here.
		/// </summary>
		private void ShowJoinUI()
		{
			this.MeetingIDInputStackPanel.Visibility = Visibility.Visible;
			this.NickNameInputStackPanel.Visibility = Visibility.Visible;
			this.PasswordInputStackPanel.Visibility = Visibility.Collapsed;
			this.PasswordErrorText.Visibility = Visibility.Collapsed;
			this.tbxMeetingPwd.IsInputError = false;
			this.myCameraGrid.Margin = new Thickness(0.0, 24.0, 0.0, 0.0);
			this.btnJoin.SetResourceReference(ContentControl.ContentProperty, "STRING_JoinAMeeting");
			if (ConfPresettingView._singleWindow != null)
			{
				ConfPresettingView._singleWindow.Height = 676.0;
				ConfPresettingView._singleWindow.Width = 520.0;
				ConfPresettingView._singleWindow.TitleText.SetResourceReference(TextBlock.TextProperty, "STRING_JoinAMeeting");
				ConfPresettingView._singleWindow.SetResourceReference(Window.TitleProperty, "STRING_JoinAMeeting");
			}
			this.EnableJoinButton();
		}

		/// <summary>
		/// Join mode needs a non-empty ID and nickname; create mode is always enabled. While
		/// _showMode is still null (constructor call), neither branch runs and the button keeps its
		/// XAML state.
		/// </summary>
		private void EnableJoinButton()
		{
			if (this._showMode == ConfPresettingView.ShowModes.JoinMeeting)
			{
				string meetingId = this.tbxMeetingId.Text;
				string nickname = this.tbxName.Text;
				this.btnJoin.IsEnabled = (meetingId.Length > 0 && nickname.Length > 0);
				return;
			}
			if (this._showMode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				this.btnJoin.IsEnabled = true;
			}
		}

		/// <summary>
		/// While loading, the text boxes are disabled, the button shows a spinner and btnJoin_Click
		/// ignores clicks; hiding the spinner restores the button's mode-specific text.
		/// </summary>
		private void ShowLoading(bool show)
		{
			this._showLoading = show;
			this.tbxMeetingId.IsEnabled = !show;
			this.tbxMeetingPwd.IsEnabled = !show;
			this.tbxName.IsEnabled = !show;
			if (show)
			{
				this.btnJoin.Content = new CircularProgressBar();
				return;
			}
			if (this._showMode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				this.btnJoin.SetResourceReference(ContentControl.ContentProperty, "STRING_NewMeeting");
				return;
			}
			if (this._showMode == ConfPresettingView.ShowModes.JoinMeeting)
			{
				this.btnJoin.SetResourceReference(ContentControl.ContentProperty, "STRING_JoinAMeeting");
			}
		}

		public ConfPresettingView()
		{
			this.InitializeComponent();
			this.tbxName.Text = JCAccountManager.Shared.Nickname;
			this.btnMic.IsSelected = JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting;
			this.btnCamera.IsSelected = JMSetting.Shard().IsCameraOnWhenJoinMeeting;
			this.EnableJoinButton();
			base.IsVisibleChanged += new DependencyPropertyChangedEventHandler(this.JoinOrCreateMeetingView_IsVisibleChanged);
			// This subscription lives on the JMSetting singleton and is removed only in
			// SingleWindow_Closed.
			JMSetting.Shard().DeviceChanged += this.DeviceChanged;
		}

		/// <summary>
		/// Reacts only to camera changes while a camera is open: the preview is stopped (dropping
		/// one from the render count), the default camera is reopened and rendering starts again.
		/// </summary>
		private void DeviceChanged(DeviceType deviceType, string deviceId)
		{
			if (deviceType == DeviceType.Camera && JCManager.Shared().MediaDevice.cameraOpen)
			{
				this.StopVideoRender();
				JCManager.Shared().MediaDevice.startCamera(JCManager.Shared().DefaultCamera());
				this.StartVideoRender(JCManager.Shared().DefaultCameraId);
			}
		}

		/// <summary>
		/// Original keeps the preview auto-sized. Otherwise a 448-wide border sits centered in a
		/// 252-wide clipping grid, so (448 - 252) / 2 = 98 px are cut from each side.
		/// </summary>
		private void ChangeVideoHeightAndWidth()
		{
			if (JMSetting.Shard().AspectRatio == JMSetting.JMSettingAspectRatio.Original)
			{
				this.myview.mainGrid.Width = double.NaN;
				((Border)this.myview.mainGrid.Children[0]).Width = double.NaN;
				((Border)this.myview.mainGrid.Children[0]).HorizontalAlignment = HorizontalAlignment.Stretch;
				return;
			}
			this.myview.mainGrid.Width = 252.0;
			this.myview.mainGrid.ClipToBounds = true;
			((Border)this.myview.mainGrid.Children[0]).Width = 448.0;
			((Border)this.myview.mainGrid.Children[0]).HorizontalAlignment = HorizontalAlignment.Center;
		}

		/// <summary>
		/// Each call adds one to the shared CameraRenderCount; StopVideoRender must balance it, or
		/// the camera device is never stopped.
		/// </summary>
		private void StartVideoRender(string cameraId)
		{
			this.myview.StartVideoRender(cameraId);
			this.ChangeVideoHeightAndWidth();
			JMSetting.Shard().CameraRenderCount++;
			this.myview.MemberModel.VideoOn = true;
		}

		/// <summary>
		/// The count never goes below zero, which matters because this also runs when no render was
		/// started (for example on hide). With a count of 2, one stop leaves 1 and the camera stays
		/// on; from 1 it drops to 0 and the device is stopped.
		/// </summary>
		private void StopVideoRender()
		{
			this.myview.StopVideoRender();
			this.myview.mainGrid.Width = double.NaN;
			((FrameworkElement)this.myview.mainGrid.Children[0]).Width = double.NaN;
			((FrameworkElement)this.myview.mainGrid.Children[0]).HorizontalAlignment = HorizontalAlignment.Stretch;
			if (JMSetting.Shard().CameraRenderCount > 0)
			{
				JMSetting.Shard().CameraRenderCount--;
			}
			if (JMSetting.Shard().CameraRenderCount == 0)
			{
				JCManager.Shared().MediaDevice.stopCamera();
			}
			this.myview.MemberModel.VideoOn = false;
		}

		/// <summary>
		/// Hiding the view stops the preview. Showing it refreshes the camera list through a
		/// callback: with no cameras the toggle is cleared and a warning shown; with the toggle on,
		/// an open camera is reused or the default camera is restarted.
		/// </summary>
		private void JoinOrCreateMeetingView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (e.NewValue.Equals(false))
			{
				this.StopVideoRender();
				return;
			}
			JCManager.Shared().MediaDevice.RefreshCameraDevice(delegate(List<JCSDK.JCMediaDevice.JCMediaDeviceCamera> lis)
			{
				JCManager.Shared().CameraDevices = lis;
				if (lis.Count == 0)
				{
					this.btnCamera.IsSelected = false;
					MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.NoCameraDescription, 3);
					return;
				}
				if (this.btnCamera.IsSelected)
				{
					if (JCManager.Shared().MediaDevice.cameraOpen)
					{
						this.StartVideoRender(JCManager.Shared().DefaultCameraId);
						return;
					}
					// The camera is closed before startCamera, so the default camera opens from a
					// closed state.
					JCManager.Shared().MediaDevice.stopCamera();
					if (JCManager.Shared().MediaDevice.startCamera(JCManager.Shared().DefaultCamera()))
					{
						this.StartVideoRender(JCManager.Shared().DefaultCameraId);
						return;
					}
					MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartCameraFailedDescription, 3);
					this.StopVideoRender();
				}
			});
			// The preview view is built once, on the first show; on later shows the existing
			// preview is stopped here.
			if (this.myview == null)
			{
				this.myview = new MemberVideoView();
				this.myCameraGrid.Children.Add(this.myview);
				// Preview model for the local user: the account nickname, audio shown on and the
				// poor-network indicator hidden.
				MemberViewModel memberViewModel = new MemberViewModel
				{
					AudioOn = true,
					PoorNetVisibility = Visibility.Collapsed,
					DisplayName = JCAccountManager.Shared.Nickname,
					IsVerified = true
				};
				this.myview.tbName.Visibility = Visibility.Collapsed;
				this.myview.MaximizeImg();
				this.myview.MemberModel = memberViewModel;
				return;
			}
			this.StopVideoRender();
		}

		/// <summary>
		/// Moves the caret past a dash inserted just before the last character when the caret sits
		/// at the end. Typing a 4th digit: "1234" with caret 4 becomes "123-4" (length 5), text[3]
		/// is "-" and 5 - 1 == 4, so the caret moves to 5.
		/// </summary>
		private void AddCaretIndex(string text, ref int caretIndex)
		{
			if (text[text.Length - 2].ToString() == "-" && text.Length - 1 == caretIndex)
			{
				caretIndex++;
			}
		}

		/// <summary>
		/// Formats the ID as digit groups of 3-3-rest. Writing textBox.Text raises TextChanged
		/// again, and _idChanging makes that nested call skip formatting. Twelve characters is 10
		/// digits plus two dashes; input past that loses the character just before the caret.
		/// </summary>
		private void tbxMeetingId_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (!this._idChanging)
			{
				this._idChanging = true;
				TextBox textBox = (TextBox)sender;
				int caretIndex = textBox.CaretIndex;
				string text = textBox.Text;
				if (text.Length > 12)
				{
					this._idChanging = false;
					text = text.Remove(caretIndex - 1, 1);
					textBox.Text = text;
					textBox.CaretIndex = caretIndex - 1;
					return;
				}
				// Dashes are stripped and reinserted on each change. 3 to 6 digits give "ddd-ddd";
				// 7 to 10 give "ddd-ddd-dddd", e.g. "1234567" becomes "123-456-7". Text that
				// matches neither pattern is written back without dashes.
				text = text.Replace("-", "");
				if (System.Text.RegularExpressions.Regex.IsMatch(text, "^\\d{3,6}$"))
				{
					text = text.Insert(3, "-");
					this.AddCaretIndex(text, ref caretIndex);
				}
				else if (System.Text.RegularExpressions.Regex.IsMatch(text, "^\\d{7,10}$"))
				{
					text = text.Insert(3, "-");
					text = text.Insert(7, "-");
					this.AddCaretIndex(text, ref caretIndex);
				}
				// Exactly three digits become "123-" after the insert above; this trims the
				// dangling dash.
				if (System.Text.RegularExpressions.Regex.IsMatch(text, "^\\d{3}-$"))
				{
					text = text.Substring(0, 3);
				}
				else if (System.Text.RegularExpressions.Regex.IsMatch(text, "^\\d{3}-\\d{3}-$"))
				{
					text = text.Substring(0, 7);
				}
				textBox.Text = text;
				textBox.CaretIndex = caretIndex;
				this._idChanging = false;
			}
			// Runs on the nested TextChanged call too, so the button state follows the final text.
			this.EnableJoinButton();
		}

		/// <summary>
		/// Typed text that fails CheckConferenceId or holds a dash is rejected, so dashes come only
		/// from the formatting in tbxMeetingId_TextChanged.
		/// </summary>
		private void tbxMeetingId_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			e.Handled = (!CheckUtil.CheckConferenceId(e.Text) || e.Text.Contains("-"));
		}

		private void tbxName_TextChanged(object sender, TextChangedEventArgs e)
		{
			this.EnableJoinButton();
			if (this.myview != null)
			{
				// Keeps the preview's display name in step with the nickname box.
				this.myview.MemberModel.DisplayName = this.tbxName.Text;
			}
		}

		/// <summary>
		/// Caps the password at 6 characters by removing the character before the caret;
		/// ischangePwd skips the TextChanged raised by that write.
		/// </summary>
		private void tbxMeetingPwd_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (this.ischangePwd)
			{
				return;
			}
			if (this.tbxMeetingPwd.Text.Length > 6)
			{
				this.ischangePwd = true;
				int caretIndex = this.tbxMeetingPwd.CaretIndex;
				this.tbxMeetingPwd.Text = this.tbxMeetingPwd.Text.Remove(caretIndex - 1, 1);
				this.tbxMeetingPwd.CaretIndex = caretIndex - 1;
				this.ischangePwd = false;
			}
		}

		private void btnJoin_Click(object sender, RoutedEventArgs e)
		{
			if (this._showLoading)
			{
				return;
			}
			if (this._showMode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				// An empty password is allowed; only a non-empty one must pass
				// CheckMeetingPassword.
				if (!CheckUtil.CheckMeetingPassword(this.tbxMeetingPwd.Text) && !string.IsNullOrEmpty(this.tbxMeetingPwd.Text))
				{
					this.PasswordErrorText.Visibility = Visibility.Visible;
					this.tbxMeetingPwd.IsInputError = true;
					return;
				}
				this.PasswordErrorText.Visibility = Visibility.Collapsed;
				this.tbxMeetingPwd.IsInputError = false;
				this.ShowLoading(true);
				// Create mode takes the account nickname, not the hidden nickname box. The window
				// is closed right after StartMeeting returns.
				JMPresetting presetting = new JMPresetting();
				presetting.Password = this.tbxMeetingPwd.Text;
				presetting.DisplayName = JCAccountManager.Shared.Nickname;
				presetting.MicOn = this.btnMic.IsSelected;
				presetting.Cameraon = this.btnCamera.IsSelected;
				JMMeetingManager.Shared.StartMeeting(presetting);
				ConfPresettingView._singleWindow.Close();
				return;
			}
			else if (this._showMode == ConfPresettingView.ShowModes.JoinMeeting)
			{
				this.JoinMeeting();
			}
		}

		/// <summary>
		/// Saves the nickname to user settings only after both checks pass. A logged-in,
		/// non-anonymous client joins directly; otherwise an anonymous login runs first, with the
		/// loading state on until its callback.
		/// </summary>
		private void JoinMeeting()
		{
			string meetingId = this.tbxMeetingId.Text;
			string nickname = this.tbxName.Text;
			if (!CheckUtil.CheckConferenceId(meetingId))
			{
				JMMessageBox.Show(ConfPresettingView._singleWindow, Strings.InvalidMeetingId, null, MessageBoxButton.OK, null);
				return;
			}
			if (!CheckUtil.CheckNickName(nickname))
			{
				JMMessageBox.Show(ConfPresettingView._singleWindow, Strings.InvalidNickname, null, MessageBoxButton.OK, null);
				return;
			}
			SelmeVex.Properties.Settings.Default.AnonymousJoinNickname = nickname;
			SelmeVex.Properties.Settings.Default.Save();
			if (JCManager.Shared().Client.state == JCClient.JCClientState.STATE_LOGINED && JCManager.Shared().LoginType != JMLoginType.Anonymous)
			{
				JMPresetting presetting = new JMPresetting();
				presetting.Password = null;
				presetting.DisplayName = nickname;
				presetting.MicOn = this.btnMic.IsSelected;
				presetting.Cameraon = this.btnCamera.IsSelected;
				JMMeetingManager.Shared.JoinMeeting(meetingId, presetting);
				ConfPresettingView._singleWindow.Close();
				return;
			}
			this.ShowLoading(true);
			JCManager.Shared().AnonymousLogin(delegate(bool ret)
			{
				this.ShowLoading(false);
				if (ret)
				{
					JMPresetting presetting = new JMPresetting();
					presetting.Password = null;
					presetting.DisplayName = nickname;
					presetting.MicOn = this.btnMic.IsSelected;
					presetting.Cameraon = this.btnCamera.IsSelected;
					JMMeetingManager.Shared.JoinMeeting(meetingId, presetting);
					// The window may have been closed while the login was pending, which clears
					// _singleWindow.
					if (ConfPresettingView._singleWindow != null)
					{
						ConfPresettingView._singleWindow.Close();
					}
					return;
				}
				JMMessageBox.Show(ConfPresettingView._singleWindow, Strings.JoinFailed, null, MessageBoxButton.OK, null);
			});
		}

		/// <summary>
		/// The toggled state is saved as the default only in create mode; in join mode it affects
		/// this join alone.
		/// </summary>
		private void btnMic_Click(object sender, RoutedEventArgs e)
		{
			this.btnMic.IsSelected = !this.btnMic.IsSelected;
			if (this._showMode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				JMSetting.Shard().IsMicrophoneOnWhenJoinMeeting = this.btnMic.IsSelected;
			}
		}

		/// <summary>
		/// Turning the camera on reuses an open device or restarts the default one. If that fails,
		/// the selection is reverted and the method returns before any preference is saved.
		/// </summary>
		private void btnCamera_Click(object sender, RoutedEventArgs e)
		{
			if (this.btnCamera.IsSelected)
			{
				this.btnCamera.IsSelected = false;
				this.StopVideoRender();
			}
			else
			{
				this.btnCamera.IsSelected = true;
				if (JCManager.Shared().MediaDevice.cameraOpen)
				{
					this.StartVideoRender(JCManager.Shared().DefaultCameraId);
				}
				else
				{
					JCManager.Shared().MediaDevice.stopCamera();
					if (JCManager.Shared().MediaDevice.startCamera(JCManager.Shared().DefaultCamera()))
					{
						this.StartVideoRender(JCManager.Shared().DefaultCameraId);
					}
					else
					{
						MessageWindow.ShowWarningOnWindow(Window.GetWindow(this), Strings.StartCameraFailedDescription, 3);
						this.StopVideoRender();
						this.btnCamera.IsSelected = false;
						return;
					}
				}
			}
			if (this._showMode == ConfPresettingView.ShowModes.CreateMeeting)
			{
				JMSetting.Shard().IsCameraOnWhenJoinMeeting = this.btnCamera.IsSelected;
			}
		}

		/// <summary>
		/// Clicking the same button again detaches the old menu's Closed handler, so closing that
		/// menu cannot uncheck the button that is being checked again here. The Tag must be
		/// non-null.
		/// </summary>
		private void moreBtnInBtn_Click(object sender, RoutedEventArgs e)
		{
			if (this._menu != null && this._menu.PlacementTarget == sender)
			{
				this._menu.Closed -= this.moreMenu_Closed;
			}
			ToggleButton toggleButton;
			if ((toggleButton = (sender as ToggleButton)) != null)
			{
				toggleButton.IsChecked = new bool?(true);
				this.ShowMenu(toggleButton, toggleButton.Tag.ToString());
			}
			e.Handled = true;
		}

		/// <summary>
		/// The menu is chosen by comparing the tag with localized strings; any other tag leaves an
		/// empty ContextMenu, which is still styled and opened above the element.
		/// </summary>
		private void ShowMenu(FrameworkElement element, string tag)
		{
			ContextMenu contextMenu = new ContextMenu();
			if (tag == Strings.Get("STRING_Microphone"))
			{
				contextMenu = Src.Meeting.Menu.Items.GetContextMenu(Src.Meeting.Menu.AudioSettingItems.GetAudioDeviceSettingItems(null));
			}
			else if (tag == Strings.Get("STRING_Camera"))
			{
				contextMenu = Src.Meeting.Menu.Items.GetContextMenu(Src.Meeting.Menu.VideoSettingItems.GetVideoDeviceSettingItems(null));
			}
			contextMenu.Style = (Style)Application.Current.FindResource("ContextMenuBottomArrow");
			contextMenu.Placement = PlacementMode.Top;
			contextMenu.VerticalOffset = 7.0;
			contextMenu.PlacementTarget = element;
			contextMenu.IsOpen = true;
			contextMenu.Closed += new RoutedEventHandler(this.moreMenu_Closed);
			this._menu = contextMenu;
		}

		/// <summary>
		/// Resets the anchor button's checked or selected state when its menu closes.
		/// </summary>
		private void moreMenu_Closed(object sender, RoutedEventArgs e)
		{
			ContextMenu contextMenu = sender as ContextMenu;
			if (contextMenu.PlacementTarget is ToggleButton)
			{
				(contextMenu.PlacementTarget as ToggleButton).IsChecked = new bool?(false);
				return;
			}
			if (contextMenu.PlacementTarget is JCButton)
			{
				(contextMenu.PlacementTarget as JCButton).IsSelected = false;
			}
		}

		/// <summary>
		/// Shared by all instances; non-null only between a Show call and the window's Closed
		/// event.
		/// </summary>
		private static JMWindow _singleWindow;

		private static ConfPresettingView _confPresettingView;

		/// <summary>
		/// Null until the first UpdateUI call.
		/// </summary>
		private ConfPresettingView.ShowModes? _showMode;

		private bool _showLoading;

		/// <summary>
		/// Created on the first show, in JoinOrCreateMeetingView_IsVisibleChanged.
		/// </summary>
		private MemberVideoView myview;

		private const string _separator = "-";

		private bool _idChanging;

		private bool ischangePwd;

		/// <summary>
		/// The last menu opened, kept so its Closed handler can be detached when its button is
		/// clicked again.
		/// </summary>
		private ContextMenu _menu;
	}
}
