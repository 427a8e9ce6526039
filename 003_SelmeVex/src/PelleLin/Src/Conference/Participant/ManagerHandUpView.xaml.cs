/*
 * Shows the conference participants whose IsHandUp flag is set and lets the host lower hands. Init
 * fills the list, makes the panel visible and subscribes once to the shared HandUpEvent; each
 * event rebuilds the list from ConferenceInfo.Participants. Lowering one or all hands calls
 * handUpParticipant with false, and Destroy unsubscribes.
 */
namespace PelleLin.Src.Conference.Participant
{
    using PelleLin.Src.Conference.Main;
    using JCSDK;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class ManagerHandUpView : UserControl
    {
        /// <summary>
        /// Kept so Destroy can detach the same delegate; null means not subscribed.
        /// </summary>
        private JCConfManager.OnHandUp _handUpEvent;

        public ManagerHandUpView()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.UpdateList();
            base.Visibility = Visibility.Visible;
            // Repeated Init calls refresh the list but subscribe only once.
            if (this._handUpEvent == null)
            {
                this._handUpEvent = new JCConfManager.OnHandUp(this.OnHandUp);
                JCConfManager.Shared.HandUpEvent += this._handUpEvent;
            }
        }

        private void ManagerHandUp_Click(object sender, RoutedEventArgs e)
        {
            base.Visibility = Visibility.Hidden;
            ConferenceWindow.CurrentWindow().ucParticipantList.Visibility = Visibility.Visible;
        }

        public void Destroy()
        {
            if (this._handUpEvent != null)
            {
                JCConfManager.Shared.HandUpEvent -= this._handUpEvent;
                this._handUpEvent = null;
            }
        }

        private void HandDown_Click(object sender, RoutedEventArgs e)
        {
            // The template binds each row button's Tag to UserId, so this lowers that one
            // participant's hand.
            List<string> userIds = new List<string> { (sender as Button).Tag as string };
            JCConfManager.Shared.Conference.handUpParticipant(userIds, false);
        }

        private void HandDownAll_Click(object sender, RoutedEventArgs e)
        {
            // Takes every user shown by the last UpdateList, not a fresh participant query.
            List<ParticipantItemModel> list = ((IEnumerable<ParticipantItemModel>)this.handUpListBox.ItemsSource).ToList<ParticipantItemModel>();
            JCConfManager.Shared.Conference.handUpParticipant((from c in list select c.UserId).ToList<string>(), false);
        }

        private void OnHandUp(JCSDK.JCConference.JCCommandHandUp status)
        {
            // The status is ignored; the whole list is rebuilt.
            this.UpdateList();
        }

        private void UpdateList()
        {
            this.handUpListBox.ItemsSource = new ObservableCollection<ParticipantItemModel>((from c in JCConfManager.Shared.Conference.ConferenceInfo.Participants where c.IsHandUp select new ParticipantItemModel(c.DisplayName, c.UserId)).ToList<ParticipantItemModel>());
        }
    }
}
