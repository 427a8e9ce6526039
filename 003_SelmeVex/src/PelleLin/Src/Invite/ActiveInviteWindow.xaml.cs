/*
 * Collects a meeting's start time, duration, title, password and member list from the form, sends
 * them with JCConfManager.Shared.Conference.Reserve, then waits for ReserveEvent to report the
 * outcome. btnCreate_Click validates the input, picks Create or Reserve from the start time,
 * builds the request with GetReserveInfo and records the returned operation id. onReserveResult
 * accepts only the callback carrying that id. The event handler is subscribed in the constructor
 * and before each request, and it is removed when a matching result arrives or the window is
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using JCSDK;
using SelmeVex;
using PelleLin.Src.Invite;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using PelleLin.Src.CustomControls;
using static JCSDK.JCConference;
using PelleLin.Src.Conference;
using PelleLin.Src.Conference.Main;
using PelleLin.Src.CustomControls.DatePicker.View;
using static JCSDK.JCTool;

namespace PelleLin.Src.Invite
{
    /// <summary>
    /// ActiveInviteWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ActiveInviteWindow : Window
    {
        /// <summary>
        /// Rows of lstMember: an add placeholder with no UserId comes first, followed by the
        /// current user and any invitees.
        /// </summary>
        private ObservableCollection<UserModel> mDataSource;
        private JCConfManager.OnReserveEvent _reserveEvent;
        private JCConferenceReserveInfo mReserveinfo = new JCConferenceReserveInfo();
        /// <summary>
        /// Id of the pending Reserve call, or -1 when none is pending; it blocks duplicate
        /// submissions and filters out callbacks that belong to other requests.
        /// </summary>
        private int _reserveOperationId = -1;

        public enum Type
        {
            Create,
            Reserve
        }
        /// <summary>
        /// Set to Reserve when the chosen start time is later than now and to Create when it has
        /// already passed; setUseType reassigns it on every submit.
        /// </summary>
        public Type UseType = Type.Reserve;

        private JCSDK.JCConference.JCConferenceReserveInfo _reserveInfo;

        public ActiveInviteWindow()
        {
            InitializeComponent();
            InitDataSource();
            addDelegate();
            this.Closed += (s, e) => removeDelegate();
        }

        /// <summary>
        /// A matching result, whether success or failure, clears the pending id, unsubscribes and
        /// re-enables the button, so the user can submit again.
        /// </summary>
        public void onReserveResult(int operationId, bool succ, int reason, JCConferenceReserveInfo info)
        {
            if (_reserveOperationId != operationId) { return; }
            _reserveOperationId = -1;
            removeDelegate();
            btnCreate.Content = "确认创建";
            btnCreate.IsEnabled = true;

            if (succ)
            {
                mReserveinfo = info;
                if (UseType == Type.Create)
                {
                    // Setting DialogResult closes a window shown with ShowDialog; true reports the
                    // Create case, and the caller can read ReserveInfo.
                    DialogResult = true;
                }
                else
                {
                    // The Reserve case also closes the dialog, but with false, and copies the
                    // assigned conference number into the request that was sent.
                    DialogResult = false;
                    _reserveInfo.ConfNumber = info.ConfNumber;
                }
            }
            else
            {
                JCMessageBox.ShowPassive(null, "创建会议失败", "提示", "确定");
            }
        }

        public JCConferenceReserveInfo ReserveInfo
        {
            get
            {
                return mReserveinfo;
            }
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            this.DragMove();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            removeDelegate();
            this.Close();
        }

        private void btnWinMinimize_Click(object sender, RoutedEventArgs e)
        {
        }

        private void InitDataSource()
        {
            if (mDataSource != null) { return; }
            mDataSource = new ObservableCollection<UserModel>();
            this.lstMember.ItemsSource = mDataSource;
            UserModel addButton = new UserModel()
            {
                AddVisibility = Visibility.Visible,
                RemoveVisibility = Visibility.Hidden
            };
            mDataSource.Add(addButton);

            UserModel hostUser = new UserModel()
            {
                UserId = JCManager.Shared().Client.userId,
                IsVideo = true,
                RemoveVisibility = Visibility.Collapsed
            };
            // The current user cannot be removed, and GetReserveInfo marks this entry as chairman.
            mDataSource.Add(hostUser);
        }

        public JCConferenceReserveInfo GetReserveInfo()
        {
            JCConferenceReserveInfo reserveInfo = new JCConferenceReserveInfo();
            List<JCConferenceReserveMember> members = new List<JCConferenceReserveMember>();
            foreach (UserModel model in mDataSource)
            {
                // Skips the add placeholder and any other entry without an id.
                if (string.IsNullOrEmpty(model.UserId)) { continue; }
                JCConferenceReserveMember member = new JCConferenceReserveMember();
                if (model.UserId == JCManager.Shared().Client.userId)
                {
                    member.Chairman = true;
                }
                member.Identify = model.UserId;
                member.Username = model.UserName;
                members.Add(member);
            }
            reserveInfo.Members = members;
            // The result of Time.ConvertDateTimeInt is multiplied by 1000 as a long, so the
            // product cannot overflow an int.
            reserveInfo.StartTime = Time.ConvertDateTimeInt(this.tbxStartTime.DateTime) * 1000L;

            // The duration text is parsed as a float, multiplied by 60 and truncated: "1.5" gives
            // 90 and "0.75" gives 45. Non-numeric text makes float.Parse throw a FormatException.
            float duration = float.Parse(this.cbxMeetingDuration.Text);
            reserveInfo.Duration = (int)(duration * 60f);
            reserveInfo.MediaType = JCConferenceReserveInfoMediaType.Video;
            reserveInfo.MemberMaxCount = 264;
            reserveInfo.Password = this.tbxMeetingPassword.Text;
            reserveInfo.Title = this.tbxMeetingTitle.Text;
            return reserveInfo;
        }


        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            // A failed check counts only while the box is enabled. The no-password option clears
            // and disables the box, so an empty password goes through.
            if (!CheckPassword(tbxMeetingPassword.Text) && tbxMeetingPassword.IsEnabled)
            {
                JCMessageBox.ShowPassive(null, "仅支持使用6位数字的密码", "提示", "确定");
                return;
            }

            setUseType();
            // Starting a meeting at once is refused while a ConferenceWindow is open, but a future
            // meeting can still be scheduled.
            if (UseType == Type.Create && ConferenceWindow.CurrentWindow() != null)
            {
                JCMessageBox.ShowPassive(null, "正在会议中", "提示", "确定");
                return;
            }
            // A request is already in flight, so the click is ignored until onReserveResult clears
            // the id.
            if (_reserveOperationId != -1) { return; }
            addDelegate();
            _reserveInfo = GetReserveInfo();
            _reserveOperationId = JCConfManager.Shared.Conference.Reserve(_reserveInfo);

            btnCreate.Content = "正在创建...";
            btnCreate.IsEnabled = false;
        }

        /// <summary>
        /// 密码只支持6位数字
        /// </summary>
        /// <returns></returns>
        public bool CheckPassword(string content) {
            // Needs exactly six ASCII digits: "012345" passes, while "12345" and "12345a" fail.
            if (content.Length != 6) {
                return false;
            }
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            return reg.IsMatch(content);
        }

        private void setUseType()
        {
            if (checkStartTime())
            {
                UseType = Type.Reserve;
            }
            else
            {
                UseType = Type.Create;
            }
        }

        private bool checkStartTime()
        {
            // The start time must be strictly later. A value equal to now, at the granularity of
            // ConvertDateTimeInt, selects Create.
            if (Time.ConvertDateTimeInt(this.tbxStartTime.DateTime) > Time.ConvertDateTimeInt(DateTime.Now))
                return true;
            return false;
        }

        /// <summary>
        /// Returns the first entry whose UserId equals userId, or null for an empty id or no match;
        /// the entry stays in the list until the caller removes it.
        /// </summary>
        private UserModel dequeueModelFromDataSource(string userId)
        {
            if (string.IsNullOrEmpty(userId)) { return null; }
            UserModel userModel = null;
            if (mDataSource.Any(m => m.UserId == userId))
            {
                foreach (UserModel model in mDataSource)
                {
                    if (string.Equals(model.UserId, userId))
                    {
                        userModel = model;
                        break;
                    }
                }
            }
            return userModel;
        }

        private void btnAddInviter_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void rbNoNeedPassword_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still loading, before this field has been
            // assigned.
            if (tbxMeetingPassword != null)
            {
                tbxMeetingPassword.Text = "";
                tbxMeetingPassword.IsEnabled = false;
            }
        }

        private void rbNeedPassword_Checked(object sender, RoutedEventArgs e)
        {
            if (tbxMeetingPassword != null)
            {
                tbxMeetingPassword.IsEnabled = true;
            }
        }

        private void remove_Inviter_Click(object sender, MouseButtonEventArgs e)
        {
            // Each remove image holds its row's user id in Tag.
            string userId = (string)((sender as Image).Tag);
            UserModel userModel = dequeueModelFromDataSource(userId);
            if (userModel == null) { return; }
            mDataSource.Remove(userModel);
        }

         private void addDelegate()
        {
            // Keeping the delegate instance allows only one subscription at a time and lets
            // removeDelegate unsubscribe that same instance.
            if (this._reserveEvent == null)
            {
                this._reserveEvent = new JCConfManager.OnReserveEvent(this.onReserveResult);
                JCConfManager.Shared.ReserveEvent += this._reserveEvent;
            }
        }

        private void removeDelegate()
        {
            if (this._reserveEvent != null)
            {
                JCConfManager.Shared.ReserveEvent -= this._reserveEvent;
                this._reserveEvent = null;
            }
        }

    }
}
