/*
 * Runs a shared doodle session inside a conference. The owner's user id is kept in the conference
 * custom property DOODLE_OWNER, and start and stop are announced as doodle messages. Text and
 * picture actions are cached from two sources: actions generated locally through JCDoodleCallback
 * and actions received as messages. When a participant joins late, they ask the owner for this
 * cache and the owner sends it back. Event subscriptions are made in the constructor and removed
 * again by Clear.
 */
using System;
using System.Collections.Generic;
using static JCSDK.JCConference;
using JCSDK;
using static JCSDK.JCDoodle;
using SelmeVex.Src.CustomControls.Notation;
using SelmeVex.Src.Conference.Doodle;

namespace PelleLin.Src.Conference.Doodle
{
	public class DoodlePresenter: JCDoodleCallback
	{
		/// <summary>
		/// This is the custom property key whose value is the owner's user id. A null or empty
		/// value means no doodle is being shared.
		/// </summary>
		private const string DOODLE_OWNER = "DOODLE_OWNER";

		public static readonly string ScreenShareDoodle = "ScreenShareDoodle";

		/// <summary>
		/// The same text is used as both the message type and the content of a cache request.
		/// </summary>
		private const string RequestDoodleCaches = "RequestDoodleCaches";

		private const string DATA_TYPE_DOODLE = "DATA_TYPE_DOODLE";

		/// <summary>
		/// Start and Stop travel as the decimal string content of a DATA_TYPE_DOODLE message. The
		/// text and picture types decide which actions get cached.
		/// </summary>
		private const int ActionTypeStart = 256;
		private const int ActionTypeStop = 257;
		private const int ActionTypeCreateText = 260;
		private const int ActionTypeUpdateText = 261;
		private const int ActionTypeCreatePic = 512;

		public JCDoodle Doodle { get; }
		/// <summary>
		/// Actions are cached in arrival order. SendDoodleCache replays them to late joiners.
		/// </summary>
		public List<JCDoodleAction> DoodleActionCaches { get; set; }
		public readonly List<Annotation> Annotations = new List<Annotation>();
		public Action UndoAction { get; set; }
		private string mDoodleOwner;

		private JCConfManager.OnConfMessageReceivedEvent _messageReceived;
		private JCConfManager.OnParticipantLeftEvent _participantLeft;

		public DoodlePresenter()
		{
			Doodle = JCSDK.JCDoodle.create(this);
			DoodleActionCaches = new List<JCDoodleAction>();
			AddDelegate();
		}

		/// <summary>
		/// The null checks make sure each handler is subscribed only once. RemoveDelegate resets
		/// the fields so this method can subscribe again later.
		/// </summary>
		private void AddDelegate()
		{
			if (_messageReceived == null)
			{
				_messageReceived = onMessageReceive;
				JCConfManager.Shared.ConfMessageReceivedEvent += _messageReceived;
			}
			if (_participantLeft == null)
			{
				_participantLeft = onParticipantLeft;
				JCConfManager.Shared.ParticipantLeftEvent += _participantLeft;
			}
		}

		private void RemoveDelegate()
		{
			if (_messageReceived != null)
			{
				JCConfManager.Shared.ConfMessageReceivedEvent -= _messageReceived;
				_messageReceived = null;
			}
			if (_participantLeft != null)
			{
				JCConfManager.Shared.ParticipantLeftEvent -= _participantLeft;
				_participantLeft = null;
			}
		}

		public void onMessageReceive(string type, string content, string fromUserId)
		{
			if (string.Equals(DATA_TYPE_DOODLE, type))
			{
				// The content is parsed back into an action. Only the three cached action types
				// are stored.
				var oper = Doodle.doodleActionFromString(content);
				if (oper.actionType == ActionTypeCreateText ||
				    oper.actionType == ActionTypeUpdateText ||
				    oper.actionType == ActionTypeCreatePic)
				{
					//Do not cache small pencil.
					DoodleActionCaches.Add(oper);
				}
			}
			else if (string.Equals(RequestDoodleCaches, type))
			{
				// A reply goes out only if this client is the current owner, which SendDoodleCache
				// checks.
				SendDoodleCache(fromUserId);
			}
		}

		public void onParticipantLeft(JCConferenceParticipant participant)
		{
			// The doodle stops only when the chairman's client sees the recorded owner leave.
			// Other clients do nothing.
			if (JCConfManager.Shared.DoodlePresenter.IsDoodleOwner(participant.UserId) &&
			    JCConfManager.Shared.Conference.ConferenceInfo.SelfParticipant.IsChairman)
			{
				JCConfManager.Shared.DoodlePresenter.StopDoodle();
			}
		}

		public void Clear()
		{
			DoodleActionCaches.Clear();
			Annotations.Clear();
			JCDoodle.destroy();
			RemoveDelegate();
		}

		public void SendDoodleAction(JCDoodleAction doodleAction, string toUserId)
		{
			if (doodleAction == null)
			{
				return;
			}
			string content = Doodle.stringFromDoodleAction(doodleAction);
			JCConfManager.Shared.Conference.SendMessage(DATA_TYPE_DOODLE, content, toUserId);
		}

		//JCDoodleCallback
		public void onDoodleActionGenerated(JCDoodleAction doodleAction)
		{
			if (doodleAction.actionType == ActionTypeCreateText ||
			    doodleAction.actionType == ActionTypeUpdateText ||
			    doodleAction.actionType == ActionTypeCreatePic)
			{
				//Do not cache small pencil.
				DoodleActionCaches.Add(doodleAction);
			}
		}

		private string getDoodleOwner()
		{
			string uuid = JCConfManager.Shared.Conference.GetCustomProperty(DOODLE_OWNER);
			if (!string.IsNullOrEmpty(uuid))
			{
				return uuid;
			}
			return "";
		}

        /// <summary>
        /// Compares the owner seen on the previous call with the current property. For example:
        /// empty then "u1" gives Start, "u1" then "u1" gives Shared, "u1" then empty gives Stop,
        /// and empty then empty gives Idle.
        /// </summary>
        public DoodleState CheckDoodelState()
		{
			DoodleState doodleState;
			//查询当前Conference中是否存在doodle-null
			//CONF_CTRL_CUSTOM_PROPERTY_GET
			string uuid = getDoodleOwner();
			if (string.IsNullOrEmpty(mDoodleOwner))
			{
				if (string.IsNullOrEmpty(uuid))
				{
					doodleState = DoodleState.Idle;
				}
				else
				{
					doodleState = DoodleState.Start;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(uuid))
				{
					doodleState = DoodleState.Stop;
				}
				else
				{
					doodleState = DoodleState.Shared;
				}
			}
			// Storing the owner here lets the next call detect a change.
			mDoodleOwner = uuid;
			return doodleState;
		}

		public bool IsDoodleOwner(string userId)
		{
			if (string.IsNullOrEmpty(userId))
			{
				return false;
			}
			string owner = getDoodleOwner();
			if (string.IsNullOrEmpty(owner))
			{
				return false;
			}
			return string.Equals(userId, owner);
		}

		public bool SelfIsDoodleOwner()
		{
			return IsDoodleOwner(SelmeVex.JCManager.Shared().Client.userId);
		}

		/// <summary>
		/// Returns true whenever any owner is set, including this client.
		/// </summary>
		public bool IsShareDoodle()
		{
			if (string.IsNullOrEmpty(getDoodleOwner()))
			{
				return false;
			}
			return true;
		}

		public void StartDoodle()
		{
			// The property is set before the start message is sent, with null passed as the
			// recipient.
			JCConfManager.Shared.Conference.SetCustomProperty(DOODLE_OWNER, SelmeVex.JCManager.Shared().Client.userId);
			JCConfManager.Shared.Conference.SendMessage(DATA_TYPE_DOODLE, ActionTypeStart.ToString(), null);
		}

		public void StopDoodle()
		{
			JCConfManager.Shared.Conference.SetCustomProperty(DOODLE_OWNER, null);
			JCConfManager.Shared.Conference.SendMessage(DATA_TYPE_DOODLE, ActionTypeStop.ToString(), null);
		}

		/// <summary>
		/// Nothing is requested if no doodle is active or this client is the owner. Otherwise the
		/// request goes only to the owner's id.
		/// </summary>
		public void RequestDoodleCacheWhenJoinOk()
		{
			string uuid = getDoodleOwner();
			if (string.IsNullOrEmpty(uuid))
			{
				return;
			}
			if (SelfIsDoodleOwner())
			{
				return;
			}
			JCConfManager.Shared.Conference.SendMessage(RequestDoodleCaches, RequestDoodleCaches, uuid);
		}

		private void SendDoodleCache(string toUserId)
		{
			if (string.IsNullOrEmpty(toUserId))
			{
				return;
			}
			if (!SelfIsDoodleOwner())
			{
				return;
			}
			if (DoodleActionCaches.Count == 0 && Annotations.Count == 0)
			{
				return;
			}
			// Each cached action is sent as its own message, in cached order, to the single
			// requester.
			for (var i = 0; i < DoodleActionCaches.Count; i++)
			{
				var oper = DoodleActionCaches[i];
				SendDoodleAction(oper, toUserId);
			}
		}

	}
}
