/*
 * Declares bindings to the message functions of the native mtc library, covering sending text,
 * info and online messages, Drawback, Refresh, Recv and the read and receive marks. Nine calls
 * take a uint zCookie and return an int, and each of the nine has an Ok and DidFail name getter
 * pair below. Mtc_ImNotifyEnd is the only call without a cookie. Three getters return int
 * constants, and the rest return string keys and further names, each read from native code on
 * every call. The class keeps no state, so any ordering between calls is left to the C side.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcImPINVOKE {
  /// <summary>
  /// pcToId is a plain string and no parameter here takes an id kind. The MTC_IM_ID_UID and
  /// MTC_IM_ID_GROUP values read further down are ints that none of these signatures accept
  /// directly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImSendText")]
  public static extern int Mtc_ImSendText(uint zCookie, string pcToId, string pcText, string pcInfo);

  /// <summary>
  /// pcInfoType and pcContent are adjacent strings, so swapping them still compiles. Only the C
  /// prototype fixes their order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImSendInfo")]
  public static extern int Mtc_ImSendInfo(uint zCookie, string pcToId, string pcInfoType, string pcContent, string pcInfo);

  /// <summary>
  /// iMsgId is a 32-bit int here, while NotifyEnd, Recv, SetReadStatus and the two mark calls take
  /// their ids as long. An id above 2147483647 cannot be passed to this call without a narrowing
  /// cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImDrawback")]
  public static extern int Mtc_ImDrawback(uint zCookie, string pcToId, string pcText, int iMsgId, string pcInfo);

  /// <summary>
  /// iLastQuery crosses as a signed 64-bit value, so the full long range reaches C unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImRefresh")]
  public static extern int Mtc_ImRefresh(uint zCookie, string pcTargetId, long iLastQuery);

  /// <summary>
  /// No cookie is taken, and no Ok or DidFail pair below is named for this call. Its int return is
  /// the only result this binding exposes for it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImNotifyEnd")]
  public static extern int Mtc_ImNotifyEnd(string pcTarget, long iMsgId);

  /// <summary>
  /// iStartMsgId is 64-bit and iCount 32-bit. bPack is an int, not a C# bool, so it reaches C as a
  /// plain 32-bit value with no conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImRecv")]
  public static extern int Mtc_ImRecv(uint zCookie, string pcFromId, long iStartMsgId, int iCount, int bPack);

  /// <summary>
  /// Shares the cookie, string id and long id shape with MarkRecv and MarkRead. Because all three
  /// bind different symbols with the same signature, choosing the wrong one still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImSetReadStatus")]
  public static extern int Mtc_ImSetReadStatus(uint zCookie, string pcTargetId, long iMsgId);

  /// <summary>
  /// MARK_RECV_LAST_get returns an int, and C# widens an int to long implicitly. Its value can
  /// therefore be passed as iMsgId here without a cast, keeping its sign.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImMarkRecv")]
  public static extern int Mtc_ImMarkRecv(uint zCookie, string pcFromId, long iMsgId);

  /// <summary>
  /// Same signature as MarkRecv; only the EntryPoint decides which C function receives the id.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImMarkRead")]
  public static extern int Mtc_ImMarkRead(uint zCookie, string pcFromId, long iMsgId);

  /// <summary>
  /// iTiming is a 32-bit int. Unlike SendText, this call has no pcInfo argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_ImSendOnlineMessage")]
  public static extern int Mtc_ImSendOnlineMessage(uint zCookie, string pcToId, string pcText, int iTiming);

  /// <summary>
  /// These two come back as int, unlike most getters. Their numbers are set by the C side and are
  /// not written anywhere in this code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_IM_ID_UID_get")]
  public static extern int MTC_IM_ID_UID_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MTC_IM_ID_GROUP_get")]
  public static extern int MTC_IM_ID_GROUP_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSystemBoxKey_get")]
  public static extern string MtcImSystemBoxKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MARK_RECV_LAST_get")]
  public static extern int MARK_RECV_LAST_get();

  /// <summary>
  /// These three are string getters despite upper-case names like the int constants above. The
  /// declared return type, not the naming style, decides how each value comes back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="IM_MSG_TEXT_get")]
  public static extern string IM_MSG_TEXT_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="IM_MSG_INFO_get")]
  public static extern string IM_MSG_INFO_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="IM_MSG_DRAWBACK_get")]
  public static extern string IM_MSG_DRAWBACK_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMd5Key_get")]
  public static extern string MtcImMd5Key_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImFileRefKey_get")]
  public static extern string MtcImFileRefKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImFileNameKey_get")]
  public static extern string MtcImFileNameKey_get();

  /// <summary>
  /// The message id and imdn id keys are separate symbols, each read with its own native call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgIdKey_get")]
  public static extern string MtcImMsgIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImImdnIdKey_get")]
  public static extern string MtcImImdnIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSenderUidKey_get")]
  public static extern string MtcImSenderUidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSenderUriKey_get")]
  public static extern string MtcImSenderUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLabelKey_get")]
  public static extern string MtcImLabelKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImCategoryKey_get")]
  public static extern string MtcImCategoryKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImUserUriKey_get")]
  public static extern string MtcImUserUriKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImTimeKey_get")]
  public static extern string MtcImTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImStatusKey_get")]
  public static extern string MtcImStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImConversationIdKey_get")]
  public static extern string MtcImConversationIdKey_get();

  /// <summary>
  /// The text key is a different symbol from IM_MSG_TEXT above, so the two are read separately and
  /// nothing here makes them equal.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImTextKey_get")]
  public static extern string MtcImTextKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDrawbackMsgIdKey_get")]
  public static extern string MtcImDrawbackMsgIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImIsOnlineMessageKey_get")]
  public static extern string MtcImIsOnlineMessageKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDigestKey_get")]
  public static extern string MtcImDigestKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImInfoContentKey_get")]
  public static extern string MtcImInfoContentKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImInfoTypeKey_get")]
  public static extern string MtcImInfoTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSystemTypeKey_get")]
  public static extern string MtcImSystemTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDisplayNameKey_get")]
  public static extern string MtcImDisplayNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImUserDataKey_get")]
  public static extern string MtcImUserDataKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImAttachmentKey_get")]
  public static extern string MtcImAttachmentKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImAttachmentTagKey_get")]
  public static extern string MtcImAttachmentTagKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImAttachmentFileKey_get")]
  public static extern string MtcImAttachmentFileKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImParametersKey_get")]
  public static extern string MtcImParametersKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgBriefKey_get")]
  public static extern string MtcImMsgBriefKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgAtKey_get")]
  public static extern string MtcImMsgAtKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImIsAtedKey_get")]
  public static extern string MtcImIsAtedKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImReasonKey_get")]
  public static extern string MtcImReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImReasonDetailKey_get")]
  public static extern string MtcImReasonDetailKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgTypeKey_get")]
  public static extern string MtcImMsgTypeKey_get();

  /// <summary>
  /// Six keys starting with Last follow, for peer read, read, received and last message id, time,
  /// brief and sender name. Each is read with its own native call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastPeerReadMessageIdKey_get")]
  public static extern string MtcImLastPeerReadMessageIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastReadMessageIdKey_get")]
  public static extern string MtcImLastReadMessageIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastRecvMessageIdKey_get")]
  public static extern string MtcImLastRecvMessageIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastMessageIdKey_get")]
  public static extern string MtcImLastMessageIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastMessageTimeKey_get")]
  public static extern string MtcImLastMessageTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastMessageBriefKey_get")]
  public static extern string MtcImLastMessageBriefKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImLastMessageSenderNameKey_get")]
  public static extern string MtcImLastMessageSenderNameKey_get();

  /// <summary>
  /// The statistics and message list keys close the key section. The notification names follow.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImStatisticsKey_get")]
  public static extern string MtcImStatisticsKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgsLstKey_get")]
  public static extern string MtcImMsgsLstKey_get();

  /// <summary>
  /// The Ok and DidFail pairs for SendText, SendInfo and Drawback come first, in call order. The
  /// other six pairs appear later, with unpaired names between them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendTextOkNotification_get")]
  public static extern string MtcImSendTextOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendTextDidFailNotification_get")]
  public static extern string MtcImSendTextDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendInfoOkNotification_get")]
  public static extern string MtcImSendInfoOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendInfoDidFailNotification_get")]
  public static extern string MtcImSendInfoDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDrawbackOkNotification_get")]
  public static extern string MtcImDrawbackOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDrawbackDidFailNotification_get")]
  public static extern string MtcImDrawbackDidFailNotification_get();

  /// <summary>
  /// These five receive names have no Ok or DidFail partner and no call of their own in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImTextDidReceiveNotification_get")]
  public static extern string MtcImTextDidReceiveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImInfoDidReceiveNotification_get")]
  public static extern string MtcImInfoDidReceiveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSystemDidReceiveNotification_get")]
  public static extern string MtcImSystemDidReceiveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMsgsDidReceiveNotification_get")]
  public static extern string MtcImMsgsDidReceiveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImDrawbackDidReceiveNotification_get")]
  public static extern string MtcImDrawbackDidReceiveNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImRefreshOkNotification_get")]
  public static extern string MtcImRefreshOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImRefreshDidFailNotification_get")]
  public static extern string MtcImRefreshDidFailNotification_get();

  /// <summary>
  /// SetReadStatus comes before Recv here, the reverse of their order among the calls. Position
  /// alone cannot match a name to its call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSetReadStatusOkNotification_get")]
  public static extern string MtcImSetReadStatusOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSetReadStatusDidFailNotification_get")]
  public static extern string MtcImSetReadStatusDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImRecvOkNotification_get")]
  public static extern string MtcImRecvOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImRecvDidFailNotification_get")]
  public static extern string MtcImRecvDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMarkRecvOkNotification_get")]
  public static extern string MtcImMarkRecvOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMarkRecvDidFailNotification_get")]
  public static extern string MtcImMarkRecvDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMarkReadOkNotification_get")]
  public static extern string MtcImMarkReadOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMarkReadDidFailNotification_get")]
  public static extern string MtcImMarkReadDidFailNotification_get();

  /// <summary>
  /// Three more unpaired names follow. MessageRead and MessageMarkRead are distinct symbols, so
  /// using one in place of the other reads a different name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMessageMarkReceivedNotification_get")]
  public static extern string MtcImMessageMarkReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMessageReadNotification_get")]
  public static extern string MtcImMessageReadNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImMessageMarkReadNotification_get")]
  public static extern string MtcImMessageMarkReadNotification_get();

  /// <summary>
  /// SendOnlineMessage has the last pair, matching the last cookie-taking call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendOnlineMessageOkNotification_get")]
  public static extern string MtcImSendOnlineMessageOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImSendOnlineMessageDidFailNotification_get")]
  public static extern string MtcImSendOnlineMessageDidFailNotification_get();

  /// <summary>
  /// Like every member here, this is a static extern with an explicit EntryPoint. A new name needs
  /// its own declaration whose EntryPoint matches the exported C symbol exactly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcImOnlineMessageDidReceiveNotification_get")]
  public static extern string MtcImOnlineMessageDidReceiveNotification_get();

}

}
