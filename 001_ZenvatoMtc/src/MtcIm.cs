/*
 * Gives a static C# surface over the instant-messaging calls and values held by MtcImPINVOKE.
 * Every method passes its arguments, in the same order, to the MtcImPINVOKE method of the same
 * name and returns that call's int without checking or translating it, so what the code means is
 * decided by the underlying call. Each public field is filled once, when the type initializer
 * runs, by calling the matching getter on MtcImPINVOKE, and keeps that value for the rest of the
 * process. Apart from those fields the class holds no state, and nothing in it enforces an order
 * among the calls.
 */
namespace Zenvato.Mtc {
/// <summary>
/// Declared as an ordinary public class, so it can be instantiated, but every member is static and
/// an instance gives access to nothing extra.
/// </summary>
public class MtcIm {
  /// <summary>
  /// The ret local does no processing: the int from MtcImPINVOKE is returned as is. No argument is
  /// checked, so null or empty strings are handed on exactly as given.
  /// </summary>
  public static int Mtc_ImSendText(uint zCookie, string pcToId, string pcText, string pcInfo) {
    int ret = MtcImPINVOKE.Mtc_ImSendText(zCookie, pcToId, pcText, pcInfo);
    return ret;
  }

  /// <summary>
  /// Adds pcInfoType and pcContent to the text-send shape and forwards all five in order. Every
  /// argument but zCookie is a string, so swapped arguments still compile and pass through
  /// unnoticed.
  /// </summary>
  public static int Mtc_ImSendInfo(uint zCookie, string pcToId, string pcInfoType, string pcContent, string pcInfo) {
    int ret = MtcImPINVOKE.Mtc_ImSendInfo(zCookie, pcToId, pcInfoType, pcContent, pcInfo);
    return ret;
  }

  /// <summary>
  /// The message id here is an int, while the other message-id parameters in this class are long,
  /// so a caller holding a long id has to cast it before passing it.
  /// </summary>
  public static int Mtc_ImDrawback(uint zCookie, string pcToId, string pcText, int iMsgId, string pcInfo) {
    int ret = MtcImPINVOKE.Mtc_ImDrawback(zCookie, pcToId, pcText, iMsgId, pcInfo);
    return ret;
  }

  /// <summary>
  /// iLastQuery is forwarded unchanged, and this class gives it no default or lower bound.
  /// </summary>
  public static int Mtc_ImRefresh(uint zCookie, string pcTargetId, long iLastQuery) {
    int ret = MtcImPINVOKE.Mtc_ImRefresh(zCookie, pcTargetId, iLastQuery);
    return ret;
  }

  /// <summary>
  /// The only method here without a zCookie argument; it forwards just the target string and the
  /// long id.
  /// </summary>
  public static int Mtc_ImNotifyEnd(string pcTarget, long iMsgId) {
    int ret = MtcImPINVOKE.Mtc_ImNotifyEnd(pcTarget, iMsgId);
    return ret;
  }

  /// <summary>
  /// bPack is an int rather than a bool, so any int value is forwarded, not only 0 or 1. iCount is
  /// likewise passed with no range check, including zero or negative values.
  /// </summary>
  public static int Mtc_ImRecv(uint zCookie, string pcFromId, long iStartMsgId, int iCount, int bPack) {
    int ret = MtcImPINVOKE.Mtc_ImRecv(zCookie, pcFromId, iStartMsgId, iCount, bPack);
    return ret;
  }

  /// <summary>
  /// This method and the two after it share the same (zCookie, id string, long message id) shape
  /// and differ only in which MtcImPINVOKE entry they reach.
  /// </summary>
  public static int Mtc_ImSetReadStatus(uint zCookie, string pcTargetId, long iMsgId) {
    int ret = MtcImPINVOKE.Mtc_ImSetReadStatus(zCookie, pcTargetId, iMsgId);
    return ret;
  }

  public static int Mtc_ImMarkRecv(uint zCookie, string pcFromId, long iMsgId) {
    int ret = MtcImPINVOKE.Mtc_ImMarkRecv(zCookie, pcFromId, iMsgId);
    return ret;
  }

  public static int Mtc_ImMarkRead(uint zCookie, string pcFromId, long iMsgId) {
    int ret = MtcImPINVOKE.Mtc_ImMarkRead(zCookie, pcFromId, iMsgId);
    return ret;
  }

  /// <summary>
  /// iTiming is forwarded as a plain int, and no unit or range is applied to it here.
  /// </summary>
  public static int Mtc_ImSendOnlineMessage(uint zCookie, string pcToId, string pcText, int iTiming) {
    int ret = MtcImPINVOKE.Mtc_ImSendOnlineMessage(zCookie, pcToId, pcText, iTiming);
    return ret;
  }

  /// <summary>
  /// Each initializer calls its getter exactly once. If a getter throws, the type initializer fails
  /// with a TypeInitializationException, and every later use of MtcIm throws the same exception.
  /// </summary>
  public readonly static int MTC_IM_ID_UID = MtcImPINVOKE.MTC_IM_ID_UID_get();
  /// <summary>
  /// These values are read at run time, not declared const, so they cannot be used as switch case
  /// labels; compare against the fields instead.
  /// </summary>
  public readonly static int MTC_IM_ID_GROUP = MtcImPINVOKE.MTC_IM_ID_GROUP_get();
  public readonly static string MtcImSystemBoxKey = MtcImPINVOKE.MtcImSystemBoxKey_get();
  public readonly static int MARK_RECV_LAST = MtcImPINVOKE.MARK_RECV_LAST_get();
  /// <summary>
  /// String fields are readonly rather than const as well, so matching a received string against
  /// them needs an equality comparison, not a case label.
  /// </summary>
  public readonly static string IM_MSG_TEXT = MtcImPINVOKE.IM_MSG_TEXT_get();
  public readonly static string IM_MSG_INFO = MtcImPINVOKE.IM_MSG_INFO_get();
  public readonly static string IM_MSG_DRAWBACK = MtcImPINVOKE.IM_MSG_DRAWBACK_get();
  public readonly static string MtcImMd5Key = MtcImPINVOKE.MtcImMd5Key_get();
  public readonly static string MtcImFileRefKey = MtcImPINVOKE.MtcImFileRefKey_get();
  public readonly static string MtcImFileNameKey = MtcImPINVOKE.MtcImFileNameKey_get();
  public readonly static string MtcImMsgIdKey = MtcImPINVOKE.MtcImMsgIdKey_get();
  public readonly static string MtcImImdnIdKey = MtcImPINVOKE.MtcImImdnIdKey_get();
  public readonly static string MtcImSenderUidKey = MtcImPINVOKE.MtcImSenderUidKey_get();
  public readonly static string MtcImSenderUriKey = MtcImPINVOKE.MtcImSenderUriKey_get();
  public readonly static string MtcImLabelKey = MtcImPINVOKE.MtcImLabelKey_get();
  public readonly static string MtcImCategoryKey = MtcImPINVOKE.MtcImCategoryKey_get();
  public readonly static string MtcImUserUriKey = MtcImPINVOKE.MtcImUserUriKey_get();
  public readonly static string MtcImTimeKey = MtcImPINVOKE.MtcImTimeKey_get();
  public readonly static string MtcImStatusKey = MtcImPINVOKE.MtcImStatusKey_get();
  public readonly static string MtcImConversationIdKey = MtcImPINVOKE.MtcImConversationIdKey_get();
  public readonly static string MtcImTextKey = MtcImPINVOKE.MtcImTextKey_get();
  public readonly static string MtcImDrawbackMsgIdKey = MtcImPINVOKE.MtcImDrawbackMsgIdKey_get();
  public readonly static string MtcImIsOnlineMessageKey = MtcImPINVOKE.MtcImIsOnlineMessageKey_get();
  public readonly static string MtcImDigestKey = MtcImPINVOKE.MtcImDigestKey_get();
  public readonly static string MtcImInfoContentKey = MtcImPINVOKE.MtcImInfoContentKey_get();
  public readonly static string MtcImInfoTypeKey = MtcImPINVOKE.MtcImInfoTypeKey_get();
  public readonly static string MtcImSystemTypeKey = MtcImPINVOKE.MtcImSystemTypeKey_get();
  public readonly static string MtcImDisplayNameKey = MtcImPINVOKE.MtcImDisplayNameKey_get();
  public readonly static string MtcImUserDataKey = MtcImPINVOKE.MtcImUserDataKey_get();
  public readonly static string MtcImAttachmentKey = MtcImPINVOKE.MtcImAttachmentKey_get();
  public readonly static string MtcImAttachmentTagKey = MtcImPINVOKE.MtcImAttachmentTagKey_get();
  public readonly static string MtcImAttachmentFileKey = MtcImPINVOKE.MtcImAttachmentFileKey_get();
  public readonly static string MtcImParametersKey = MtcImPINVOKE.MtcImParametersKey_get();
  public readonly static string MtcImMsgBriefKey = MtcImPINVOKE.MtcImMsgBriefKey_get();
  public readonly static string MtcImMsgAtKey = MtcImPINVOKE.MtcImMsgAtKey_get();
  public readonly static string MtcImIsAtedKey = MtcImPINVOKE.MtcImIsAtedKey_get();
  public readonly static string MtcImReasonKey = MtcImPINVOKE.MtcImReasonKey_get();
  public readonly static string MtcImReasonDetailKey = MtcImPINVOKE.MtcImReasonDetailKey_get();
  public readonly static string MtcImMsgTypeKey = MtcImPINVOKE.MtcImMsgTypeKey_get();
  public readonly static string MtcImLastPeerReadMessageIdKey = MtcImPINVOKE.MtcImLastPeerReadMessageIdKey_get();
  public readonly static string MtcImLastReadMessageIdKey = MtcImPINVOKE.MtcImLastReadMessageIdKey_get();
  public readonly static string MtcImLastRecvMessageIdKey = MtcImPINVOKE.MtcImLastRecvMessageIdKey_get();
  public readonly static string MtcImLastMessageIdKey = MtcImPINVOKE.MtcImLastMessageIdKey_get();
  public readonly static string MtcImLastMessageTimeKey = MtcImPINVOKE.MtcImLastMessageTimeKey_get();
  public readonly static string MtcImLastMessageBriefKey = MtcImPINVOKE.MtcImLastMessageBriefKey_get();
  public readonly static string MtcImLastMessageSenderNameKey = MtcImPINVOKE.MtcImLastMessageSenderNameKey_get();
  public readonly static string MtcImStatisticsKey = MtcImPINVOKE.MtcImStatisticsKey_get();
  public readonly static string MtcImMsgsLstKey = MtcImPINVOKE.MtcImMsgsLstKey_get();
  /// <summary>
  /// readonly prevents reassigning the field outside the initializer, and string is immutable, so
  /// none of these values can change once initialization has finished.
  /// </summary>
  public readonly static string MtcImSendTextOkNotification = MtcImPINVOKE.MtcImSendTextOkNotification_get();
  public readonly static string MtcImSendTextDidFailNotification = MtcImPINVOKE.MtcImSendTextDidFailNotification_get();
  public readonly static string MtcImSendInfoOkNotification = MtcImPINVOKE.MtcImSendInfoOkNotification_get();
  public readonly static string MtcImSendInfoDidFailNotification = MtcImPINVOKE.MtcImSendInfoDidFailNotification_get();
  public readonly static string MtcImDrawbackOkNotification = MtcImPINVOKE.MtcImDrawbackOkNotification_get();
  public readonly static string MtcImDrawbackDidFailNotification = MtcImPINVOKE.MtcImDrawbackDidFailNotification_get();
  public readonly static string MtcImTextDidReceiveNotification = MtcImPINVOKE.MtcImTextDidReceiveNotification_get();
  public readonly static string MtcImInfoDidReceiveNotification = MtcImPINVOKE.MtcImInfoDidReceiveNotification_get();
  public readonly static string MtcImSystemDidReceiveNotification = MtcImPINVOKE.MtcImSystemDidReceiveNotification_get();
  public readonly static string MtcImMsgsDidReceiveNotification = MtcImPINVOKE.MtcImMsgsDidReceiveNotification_get();
  public readonly static string MtcImDrawbackDidReceiveNotification = MtcImPINVOKE.MtcImDrawbackDidReceiveNotification_get();
  public readonly static string MtcImRefreshOkNotification = MtcImPINVOKE.MtcImRefreshOkNotification_get();
  public readonly static string MtcImRefreshDidFailNotification = MtcImPINVOKE.MtcImRefreshDidFailNotification_get();
  public readonly static string MtcImSetReadStatusOkNotification = MtcImPINVOKE.MtcImSetReadStatusOkNotification_get();
  public readonly static string MtcImSetReadStatusDidFailNotification = MtcImPINVOKE.MtcImSetReadStatusDidFailNotification_get();
  public readonly static string MtcImRecvOkNotification = MtcImPINVOKE.MtcImRecvOkNotification_get();
  public readonly static string MtcImRecvDidFailNotification = MtcImPINVOKE.MtcImRecvDidFailNotification_get();
  public readonly static string MtcImMarkRecvOkNotification = MtcImPINVOKE.MtcImMarkRecvOkNotification_get();
  public readonly static string MtcImMarkRecvDidFailNotification = MtcImPINVOKE.MtcImMarkRecvDidFailNotification_get();
  public readonly static string MtcImMarkReadOkNotification = MtcImPINVOKE.MtcImMarkReadOkNotification_get();
  public readonly static string MtcImMarkReadDidFailNotification = MtcImPINVOKE.MtcImMarkReadDidFailNotification_get();
  public readonly static string MtcImMessageMarkReceivedNotification = MtcImPINVOKE.MtcImMessageMarkReceivedNotification_get();
  public readonly static string MtcImMessageReadNotification = MtcImPINVOKE.MtcImMessageReadNotification_get();
  public readonly static string MtcImMessageMarkReadNotification = MtcImPINVOKE.MtcImMessageMarkReadNotification_get();
  public readonly static string MtcImSendOnlineMessageOkNotification = MtcImPINVOKE.MtcImSendOnlineMessageOkNotification_get();
  public readonly static string MtcImSendOnlineMessageDidFailNotification = MtcImPINVOKE.MtcImSendOnlineMessageDidFailNotification_get();
  /// <summary>
  /// Static initializers run in the order they are listed. A new field whose initializer reads
  /// another field of this class must therefore be placed after that field, or it will see null or
  /// zero.
  /// </summary>
  public readonly static string MtcImOnlineMessageDidReceiveNotification = MtcImPINVOKE.MtcImOnlineMessageDidReceiveNotification_get();
}

}
