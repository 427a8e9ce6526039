/*
 * Keeps an observable member list for the current conference in step with JCConfManager. Load
 * subscribes the join, leave, update and hand-up handlers on the shared manager, then rebuilds the
 * list from the conference's participants. Clear unsubscribes and empties the list, so each Load
 * should be matched by a Clear before the view is dropped. Rows are matched by UserId: join and
 * update refresh an existing row or add a new one, leave removes it, and a hand-up refreshes every
 * row.
 */
using PelleLin.Src.Conference.Main;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using static JCSDK.JCConference;

namespace PelleLin.Src.Conference.Participant
{
    /// <summary>
    /// 会议成员列表：Load 时按会议成员建表并订阅成员进出、更新和举手事件，Clear 时退订
    /// </summary>
    public partial class ParticipantListView : UserControl
    {
        /// <summary>
        /// 所在的会议窗口，举手管理按钮打开它的举手列表
        /// </summary>
        public Window ParentWindow { get; set; }

        /// <summary>
        /// Bound to participantListBox in the constructor, so every insert, add and remove here
        /// shows in the list at once.
        /// </summary>
        public ObservableCollection<ParticipantItemModel> mDataSource = new ObservableCollection<ParticipantItemModel>();

        /// <summary>
        /// Stored handler delegates, where null means not subscribed; the checks in AddDelegate and
        /// RemoveDelegate mean calling Load twice subscribes once and the same instances can be
        /// removed.
        /// </summary>
        JCConfManager.OnParticipantJoinEvent _participantJoin = null;
        JCConfManager.OnParticipantLeftEvent _participantLeft = null;
        JCConfManager.OnParticipantUpdateEvent _participantUpdate = null;
        JCConfManager.OnHandUp _handUp = null;

        public ParticipantListView()
        {
            InitializeComponent();
            participantListBox.ItemsSource = mDataSource;
        }

        public void Load()
        {
            AddDelegate();
            mDataSource.Clear();
            // Conference and ConferenceInfo are read without null checks, so Load needs an active
            // conference.
            foreach (var participant in JCConfManager.Shared.Conference.ConferenceInfo.Participants)
            {
                AddItem(participant);
            }
        }

        public void Clear()
        {
            RemoveDelegate();
            mDataSource.Clear();
        }

        /// <summary>
        /// 只有主持人能管理举手
        /// </summary>
        public void UpdateHandUpManageButton()
        {
            managerHandUpButton.Visibility = JCConfManager.Shared.SelfIsChairman() ? Visibility.Visible : Visibility.Collapsed;
        }

        private void managerHandUpButton_Click(object sender, RoutedEventArgs e)
        {
            // ParentWindow must be a ConferenceWindow; any other window makes the cast null and
            // the next call throws.
            Visibility = Visibility.Collapsed;
            (ParentWindow as ConferenceWindow).managerHandUpView.Init();
        }

        void AddItem(JCConferenceParticipant participant)
        {
            var item = new ParticipantItemModel(participant.DisplayName, participant.UserId);
            item.UpdateInfo();
            // 主持人排在最前面
            if (participant.IsChairman)
            {
                // Each chairman goes to index 0, so with two chairmen the later-added one is on
                // top; a member who becomes chairman later keeps its place, because updates only
                // refresh the row.
                mDataSource.Insert(0, item);
            }
            else
            {
                mDataSource.Add(item);
            }
        }

        void AddDelegate()
        {
            if (_participantJoin == null)
            {
                _participantJoin = new JCConfManager.OnParticipantJoinEvent(onParticipantJoin);
                JCConfManager.Shared.ParticipantJoinEvent += _participantJoin;
            }
            if (_participantLeft == null)
            {
                _participantLeft = new JCConfManager.OnParticipantLeftEvent(onParticipantLeft);
                JCConfManager.Shared.ParticipantLeftEvent += _participantLeft;
            }
            if (_participantUpdate == null)
            {
                _participantUpdate = new JCConfManager.OnParticipantUpdateEvent(onParticipantUpdate);
                JCConfManager.Shared.ParticipantUpdateEvent += _participantUpdate;
            }
            if (_handUp == null)
            {
                _handUp = new JCConfManager.OnHandUp(onHandUp);
                JCConfManager.Shared.HandUpEvent += _handUp;
            }
        }

        void RemoveDelegate()
        {
            if (_participantJoin != null)
            {
                JCConfManager.Shared.ParticipantJoinEvent -= _participantJoin;
                _participantJoin = null;
            }
            if (_participantLeft != null)
            {
                JCConfManager.Shared.ParticipantLeftEvent -= _participantLeft;
                _participantLeft = null;
            }
            if (_participantUpdate != null)
            {
                JCConfManager.Shared.ParticipantUpdateEvent -= _participantUpdate;
                _participantUpdate = null;
            }
            if (_handUp != null)
            {
                JCConfManager.Shared.HandUpEvent -= _handUp;
                _handUp = null;
            }
        }

        void onParticipantJoin(JCConferenceParticipant participant)
        {
            // A join for a UserId already listed only refreshes that row, so repeated joins add no
            // duplicates.
            var item = mDataSource.FirstOrDefault(p => p.UserId == participant.UserId);
            if (item != null)
            {
                item.UpdateInfo();
            }
            else
            {
                AddItem(participant);
            }
        }

        void onParticipantLeft(JCConferenceParticipant participant)
        {
            // A leave for a UserId not in the list is ignored.
            var item = mDataSource.FirstOrDefault(p => p.UserId == participant.UserId);
            if (item != null)
            {
                mDataSource.Remove(item);
            }
        }

        void onParticipantUpdate(JCConferenceParticipant participant, JCConferenceParticipantChangedParam changedParam)
        {
            // Going through the join handler means an update for a member not yet listed adds it.
            onParticipantJoin(participant);
            // 主持人变了，举手管理按钮跟着变
            UpdateHandUpManageButton();
        }

        /// <summary>
        /// 举手状态在成员信息里，全部刷新
        /// </summary>
        void onHandUp(JCCommandHandUp status)
        {
            // The status argument is not used; every row re-reads its own state.
            foreach (var item in mDataSource)
            {
                item.UpdateInfo();
            }
        }
    }
}
