/*
 * One remote control session with another participant. JCRemoteDesktop creates it when the peer's
 * grant arrives and moves its state on as the session is accepted and the peer's screen shows.
 */
namespace PelleLin.Src.RemoteDesktop
{
    public class JCRemoteDesktopSession
    {
        /// <summary>
        /// 状态
        /// </summary>
        public enum State
        {
            /// <summary>
            /// 收到对方的授权，等待接受
            /// </summary>
            Invited,
            /// <summary>
            /// 已接受，等待对方的画面
            /// </summary>
            Connecting,
            /// <summary>
            /// 已连接，可以发送鼠标和键盘
            /// </summary>
            Connected
        }

        internal JCRemoteDesktopSession(string sessionId, string peerUserId)
        {
            SessionId = sessionId;
            PeerUserId = peerUserId;
            SessionState = State.Invited;
        }

        public string SessionId { get; }

        /// <summary>
        /// 对方（被控制桌面的参会者）的 UserId
        /// </summary>
        public string PeerUserId { get; }

        public State SessionState { get; internal set; }
    }
}
