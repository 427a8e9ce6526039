/*
 * Defines the stages a meeting passes through, and a callback interface that reports conference
 * outcomes to an implementer. These outcomes are join and leave results, participant arrivals,
 * departures, updates and volume changes, received commands and messages, chat send results and
 * incoming chat. Every callback returns void.
 */
using System;
using System.Collections.Generic;
using static JCSDK.JCConference;

namespace SelmeVex.Src.Meeting
{
    public enum JMMeetingState
    {
        None,
        Creating,
        CreateFail,
        Joining,
        JoinFail,
        Joined,
        Leaving,
        DidLeave,
        Terminating,
        DidTerminate,
        Ended,
        Waiting
    }

    public interface JMMeetingEvent
    {
        void JoinEvent(bool result, int reason);

        void LeaveEvent(int reason);

        void ParticipantJoinEvent(JCConferenceParticipant p);

        void ParticipantLeaveEvent(JCConferenceParticipant p);

        void ParticipantUpdateEvent(JCConferenceParticipant p, JCConferenceParticipantChangedParam changedParam);

        void ParticipantVolumeChangedEvent(List<JCConferenceParticipant> memberList);

        void CommandReceivedEvent(JCConferenceCommandInfo commandInfo);

        void MessageReceivedEvent(String type, String content, String fromUserId);

        void SendChatInfoEvent(int operationId, bool succ, JCConferenceReason reason);

        /// <summary>
        /// A single bool flag tells public chat apart from private chat.
        /// </summary>
        void ChatInfoReceivedEvent(String content, String fromUserId, bool publicOrPrivateChat);
    }
}
