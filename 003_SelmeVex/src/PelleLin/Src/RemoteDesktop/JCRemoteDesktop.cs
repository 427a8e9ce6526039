/*
 * Remote control of another participant's desktop, on top of the conference: sessions and their
 * signalling. Every signal is a conference message of type RemoteDesktop sent to the peer only;
 * its content is JSON with the session id and the action. A session starts when the peer's grant
 * (Invite) arrives; Accept, Decline, Term and Connected answer it, and the mouse and keyboard
 * actions are sent only while it is connected. A Term from the peer ends the session and raises
 * OnTerminated.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelleLin.Src.Conference;

namespace PelleLin.Src.RemoteDesktop
{
    public static class JCRemoteDesktop
    {
        /// <summary>
        /// 会话结束的原因
        /// </summary>
        public enum Reason
        {
            /// <summary>
            /// 对方结束了远程控制
            /// </summary>
            Termed
        }

        public delegate void TerminatedEvent(JCRemoteDesktopSession session, Reason reason);

        /// <summary>
        /// Raised only from OnMessageReceive, after the session has been removed, so GetSession
        /// with the same id already returns null inside a handler.
        /// </summary>
        public static event TerminatedEvent OnTerminated;

        /// <summary>
        /// 本端共享的是整个桌面（而不是一个窗口）
        /// </summary>
        public static bool IsDesktopShare { get; set; }

        private const string MessageType = "RemoteDesktop";

        /// <summary>
        /// Values of the JSON "action" field; OnMessageReceive matches them by case-sensitive
        /// string equality, so both ends must use exactly these spellings.
        /// </summary>
        private const string ActionInvite = "Invite",
            ActionAccept = "Accept",
            ActionDecline = "Decline",
            ActionTerm = "Term",
            ActionConnected = "Connected",
            ActionMouseMove = "MouseMove",
            ActionMouseDown = "MouseDown",
            ActionMouseUp = "MouseUp",
            ActionKeyDown = "KeyDown",
            ActionKeyUp = "KeyUp";

        /// <summary>
        /// Keyed by the id the peer chose in its Invite; an entry lives from the Invite until a
        /// local Decline or Term, a peer Term, or Destroy, which drops all entries without telling
        /// any peer.
        /// </summary>
        private static readonly Dictionary<string, JCRemoteDesktopSession> _sessions = new Dictionary<string, JCRemoteDesktopSession>();

        /// <summary>
        /// Non-null means subscribed; Init checks it so repeated calls subscribe once, and Destroy
        /// clears it so Init can subscribe again.
        /// </summary>
        private static JCConfManager.OnConfMessageReceivedEvent _messageReceived;

        public static void Init()
        {
            if (_messageReceived == null)
            {
                _messageReceived = OnMessageReceive;
                JCConfManager.Shared.ConfMessageReceivedEvent += _messageReceived;
            }
        }

        public static void Destroy()
        {
            if (_messageReceived != null)
            {
                JCConfManager.Shared.ConfMessageReceivedEvent -= _messageReceived;
                _messageReceived = null;
            }
            _sessions.Clear();
        }

        public static JCRemoteDesktopSession GetSession(string sessionId)
        {
            // Null or empty ids return null before the dictionary lookup, which would throw on a
            // null key.
            if (string.IsNullOrEmpty(sessionId))
            {
                return null;
            }
            _sessions.TryGetValue(sessionId, out JCRemoteDesktopSession session);
            return session;
        }

        /// <summary>
        /// 接受对方的授权；只有等待接受的会话可以接受，之后等待对方的画面
        /// </summary>
        public static bool Accept(string sessionId)
        {
            var session = GetSession(sessionId);
            // Example: Accept on a Connecting or Connected session returns false and sends
            // nothing.
            if (session == null || session.SessionState != JCRemoteDesktopSession.State.Invited)
            {
                return false;
            }
            if (!Send(session, ActionAccept, null))
            {
                return false;
            }
            // The state moves only after Send returns true, so a session that could not be told
            // (no conference) stays Invited and Accept can be tried again.
            session.SessionState = JCRemoteDesktopSession.State.Connecting;
            return true;
        }

        public static void Decline(string sessionId)
        {
            End(sessionId, ActionDecline);
        }

        public static void Term(string sessionId)
        {
            End(sessionId, ActionTerm);
        }

        /// <summary>
        /// 对方的画面已显示
        /// </summary>
        public static void Connected(string sessionId)
        {
            var session = GetSession(sessionId);
            // Only a Connecting session advances, so repeated calls send Connected once; the state
            // changes even when Send returns false.
            if (session != null && session.SessionState == JCRemoteDesktopSession.State.Connecting)
            {
                session.SessionState = JCRemoteDesktopSession.State.Connected;
                Send(session, ActionConnected, null);
            }
        }

        public static void SendActionMouseMove(string sessionId, int x, int y)
        {
            // Coordinates go out unchanged; Send adds the envelope, giving compact JSON such as
            // {"x":10,"y":20,"sessionId":"s1","action":"MouseMove"}.
            SendAction(sessionId, ActionMouseMove, new JObject { ["x"] = x, ["y"] = y });
        }

        public static void SendActionMouseButtonDown(string sessionId, MouseButton button)
        {
            // The button travels as its enum name, e.g. "Left".
            SendAction(sessionId, ActionMouseDown, new JObject { ["button"] = button.ToString() });
        }

        public static void SendActionMouseButtonUp(string sessionId, MouseButton button)
        {
            SendAction(sessionId, ActionMouseUp, new JObject { ["button"] = button.ToString() });
        }

        public static void SendActionKeyboardDown(string sessionId, Key key)
        {
            // The key travels as its WPF Key enum name, e.g. "A".
            SendAction(sessionId, ActionKeyDown, new JObject { ["key"] = key.ToString() });
        }

        public static void SendActionKeyboardUp(string sessionId, Key key)
        {
            SendAction(sessionId, ActionKeyUp, new JObject { ["key"] = key.ToString() });
        }

        private static void SendAction(string sessionId, string action, JObject content)
        {
            var session = GetSession(sessionId);
            // Input for a missing or not yet connected session is dropped without telling the
            // caller.
            if (session != null && session.SessionState == JCRemoteDesktopSession.State.Connected)
            {
                Send(session, action, content);
            }
        }

        /// <summary>
        /// 告知对方并结束本端的会话（本端结束不触发 OnTerminated）
        /// </summary>
        private static void End(string sessionId, string action)
        {
            var session = GetSession(sessionId);
            if (session != null)
            {
                // The entry is removed before sending, so the local session ends even when Send
                // fails; an unknown id does nothing.
                _sessions.Remove(sessionId);
                Send(session, action, null);
            }
        }

        /// <summary>
        /// 只发给对方；不在会议中时发不出去
        /// </summary>
        private static bool Send(JCRemoteDesktopSession session, string action, JObject content)
        {
            var conference = JCConfManager.Shared.Conference;
            if (conference == null || conference.ConferenceInfo == null)
            {
                return false;
            }
            // sessionId and action are written last, so they overwrite any same-named keys in the
            // caller's content.
            content = content ?? new JObject();
            content["sessionId"] = session.SessionId;
            content["action"] = action;
            // Addressed to the peer's UserId only; Formatting.None keeps the message on one line.
            conference.SendMessage(MessageType, content.ToString(Formatting.None), session.PeerUserId);
            return true;
        }

        private static void OnMessageReceive(string type, string content, string fromUserId)
        {
            if (!string.Equals(MessageType, type))
            {
                return;
            }
            JObject json;
            try
            {
                // Content that is not valid JSON is dropped silently.
                json = JObject.Parse(content);
            }
            catch (JsonException)
            {
                return;
            }
            // Value<string> yields null for a missing key, so a message without sessionId stops at
            // the next check.
            string sessionId = json.Value<string>("sessionId");
            string action = json.Value<string>("action");
            if (string.IsNullOrEmpty(sessionId))
            {
                return;
            }

            // Only Invite and Term are acted on when received; any other action is ignored here.
            if (action == ActionInvite)
            {
                // A repeated Invite for a known id keeps the existing session with its peer and
                // state.
                if (!_sessions.ContainsKey(sessionId))
                {
                    _sessions[sessionId] = new JCRemoteDesktopSession(sessionId, fromUserId);
                }
            }
            else if (action == ActionTerm)
            {
                // 只认会话对方发来的结束
                var session = GetSession(sessionId);
                if (session != null && session.PeerUserId == fromUserId)
                {
                    _sessions.Remove(sessionId);
                    // This runs after removal; a local Term or Decline never reaches this path.
                    OnTerminated?.Invoke(session, Reason.Termed);
                }
            }
        }
    }
}
