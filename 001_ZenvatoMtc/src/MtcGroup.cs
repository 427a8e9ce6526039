/*
 * Exposes a group-management API as static methods that forward every argument unchanged to the
 * matching MtcGroupPINVOKE call and return its result as is, with no checks, conversion or state
 * kept here. It also publishes a set of string constants, each read once from its own
 * MtcGroupPINVOKE getter when the type's static fields are initialized. Many operation methods
 * have a pair of constants whose names end in OkNotification and DidFailNotification. Other
 * constants end in Key. The wrapper itself never uses any of these strings.
 */
namespace Zenvato.Mtc {
public class MtcGroup {
  /// <summary>
  /// Each argument, including the cookie and the relation list string, goes to the interop call as
  /// given. The int result is returned without being read, so any meaning it has is set by the
  /// interop layer.
  /// </summary>
  public static int Mtc_GroupCreate(uint zCookie, uint iType, string pcName, string pcInfo, string pcRelationsToAdd) {
    int ret = MtcGroupPINVOKE.Mtc_GroupCreate(zCookie, iType, pcName, pcInfo, pcRelationsToAdd);
    return ret;
  }

  /// <summary>
  /// No argument is checked here. A null or malformed group id reaches
  /// MtcGroupPINVOKE.Mtc_GroupRemove unchanged.
  /// </summary>
  public static int Mtc_GroupRemove(uint zCookie, string pcGroupId) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRemove(zCookie, pcGroupId);
    return ret;
  }

  /// <summary>
  /// pcInfo is passed as one opaque string. Nothing here parses it or builds it from the Key
  /// constants below.
  /// </summary>
  public static int Mtc_GroupSetProperties(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetProperties(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  /// <summary>
  /// Takes no output parameter: only an int comes back from the call, and it is returned without
  /// being read.
  /// </summary>
  public static int Mtc_GroupGetProperties(uint zCookie, string pcGroupId) {
    int ret = MtcGroupPINVOKE.Mtc_GroupGetProperties(zCookie, pcGroupId);
    return ret;
  }

  /// <summary>
  /// qwUpdateTime is a 64-bit value passed through as is. The wrapper applies no range check or
  /// unit conversion.
  /// </summary>
  public static int Mtc_GroupRefresh(uint zCookie, string pcGroupId, long qwUpdateTime) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRefresh(zCookie, pcGroupId, qwUpdateTime);
    return ret;
  }

  /// <summary>
  /// Takes the same parameter list as Mtc_GroupUpdateRelation below, and both forward it in the
  /// same order to different interop calls.
  /// </summary>
  public static int Mtc_GroupAddRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupAddRelation(zCookie, pcGroupId, iRelationType, pcUri, pcDisplayName, pcTag);
    return ret;
  }

  public static int Mtc_GroupUpdateRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupUpdateRelation(zCookie, pcGroupId, iRelationType, pcUri, pcDisplayName, pcTag);
    return ret;
  }

  /// <summary>
  /// Names the relation by pcUri alone. No relation type, display name or tag is sent.
  /// </summary>
  public static int Mtc_GroupRemoveRelation(uint zCookie, string pcGroupId, string pcUri) {
    int ret = MtcGroupPINVOKE.Mtc_GroupRemoveRelation(zCookie, pcGroupId, pcUri);
    return ret;
  }

  /// <summary>
  /// Passes the whole relation set as one pcInfo string. The single-relation calls above, by
  /// contrast, take separate fields.
  /// </summary>
  public static int Mtc_GroupSetRelations(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetRelations(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  /// <summary>
  /// The uid, key and value strings are forwarded in this order. Swapping pcKey and pcValue would
  /// still compile, because all three are strings.
  /// </summary>
  public static int Mtc_GroupSetRelationStatus(uint zCookie, string pcGroupId, string pcUid, string pcKey, string pcValue) {
    int ret = MtcGroupPINVOKE.Mtc_GroupSetRelationStatus(zCookie, pcGroupId, pcUid, pcKey, pcValue);
    return ret;
  }

  /// <summary>
  /// Has the same shape as Mtc_GroupSetProperties: a cookie, a group id and one info string, with
  /// an int result.
  /// </summary>
  public static int Mtc_GroupGetRelationStatus(uint zCookie, string pcGroupId, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupGetRelationStatus(zCookie, pcGroupId, pcInfo);
    return ret;
  }

  /// <summary>
  /// This is the only method that takes no arguments and the only one that returns a string. The
  /// string comes straight from the interop call and is not copied or checked here.
  /// </summary>
  public static string Mtc_GroupGetUid() {
    string ret = MtcGroupPINVOKE.Mtc_GroupGetUid();
    return ret;
  }

  /// <summary>
  /// Returns an int rather than a bool. No conversion is done, so callers see whatever value
  /// MtcGroupPINVOKE.Mtc_GroupIsValidGroupId produced.
  /// </summary>
  public static int Mtc_GroupIsValidGroupId(string pcStr) {
    int ret = MtcGroupPINVOKE.Mtc_GroupIsValidGroupId(pcStr);
    return ret;
  }

  /// <summary>
  /// Unlike Mtc_GroupUpdateRelation, this call takes no relation type or URI, only a display name,
  /// a tag and an info string for the given group.
  /// </summary>
  public static int Mtc_GroupUpdateIndividualRelation(uint zCookie, string pcGroupId, string pcDisplayName, string pcTag, string pcInfo) {
    int ret = MtcGroupPINVOKE.Mtc_GroupUpdateIndividualRelation(zCookie, pcGroupId, pcDisplayName, pcTag, pcInfo);
    return ret;
  }

  /// <summary>
  /// Sends no target id. The invite call below adds pcTargetId between the group id and the
  /// relation type.
  /// </summary>
  public static int Mtc_GroupApplyRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcDescription) {
    int ret = MtcGroupPINVOKE.Mtc_GroupApplyRelation(zCookie, pcGroupId, iRelationType, pcDescription);
    return ret;
  }

  public static int Mtc_GroupInviteRelation(uint zCookie, string pcGroupId, string pcTargetId, uint iRelationType, string pcDescription) {
    int ret = MtcGroupPINVOKE.Mtc_GroupInviteRelation(zCookie, pcGroupId, pcTargetId, iRelationType, pcDescription);
    return ret;
  }

  /// <summary>
  /// Identifies what to accept by the 64-bit dwMsgId alone. No group id is passed.
  /// </summary>
  public static int Mtc_GroupAcceptRelation(uint zCookie, long dwMsgId, string pcDisplayName, string pcTag) {
    int ret = MtcGroupPINVOKE.Mtc_GroupAcceptRelation(zCookie, dwMsgId, pcDisplayName, pcTag);
    return ret;
  }

  /// <summary>
  /// bImPush is an int, not a bool, and is forwarded without being limited to 0 or 1.
  /// </summary>
  public static int Mtc_GroupImPush(uint zCookie, string pcGroupId, int bImPush) {
    int ret = MtcGroupPINVOKE.Mtc_GroupImPush(zCookie, pcGroupId, bImPush);
    return ret;
  }

  /// <summary>
  /// Each constant below runs its getter once, during static field initialization, before any of
  /// these fields is first read. If a getter throws, the runtime wraps the error in a
  /// TypeInitializationException, and any later use of the type's static fields fails. Because the
  /// fields are readonly, a later change on the native side is not seen here.
  /// </summary>
  public readonly static string MtcGroupPropNameKey = MtcGroupPINVOKE.MtcGroupPropNameKey_get();
  public readonly static string MtcGroupPropTypeKey = MtcGroupPINVOKE.MtcGroupPropTypeKey_get();
  public readonly static string MtcGroupPropUpdateMethodKey = MtcGroupPINVOKE.MtcGroupPropUpdateMethodKey_get();
  public readonly static string MtcGroupPropPermissionKey = MtcGroupPINVOKE.MtcGroupPropPermissionKey_get();
  public readonly static string MtcGroupPropControlKey = MtcGroupPINVOKE.MtcGroupPropControlKey_get();
  public readonly static string MtcGroupReasonCodeKey = MtcGroupPINVOKE.MtcGroupReasonCodeKey_get();
  public readonly static string MtcGroupReasonDetailKey = MtcGroupPINVOKE.MtcGroupReasonDetailKey_get();
  /// <summary>
  /// The constants from here to MtcGroupApplyDescriptionKey continue the Key-suffixed set. The
  /// wrapper never reads them, so a caller must choose the right one to match against strings it
  /// gets elsewhere.
  /// </summary>
  public readonly static string MtcGroupPropertiesKey = MtcGroupPINVOKE.MtcGroupPropertiesKey_get();
  public readonly static string MtcGroupRidTypeKey = MtcGroupPINVOKE.MtcGroupRidTypeKey_get();
  public readonly static string MtcGroupRidKey = MtcGroupPINVOKE.MtcGroupRidKey_get();
  public readonly static string MtcGroupUserUidKey = MtcGroupPINVOKE.MtcGroupUserUidKey_get();
  public readonly static string MtcGroupInvokerUidKey = MtcGroupPINVOKE.MtcGroupInvokerUidKey_get();
  public readonly static string MtcGroupUserUriKey = MtcGroupPINVOKE.MtcGroupUserUriKey_get();
  public readonly static string MtcGroupRelationListKey = MtcGroupPINVOKE.MtcGroupRelationListKey_get();
  public readonly static string MtcGroupAddedRelationListKey = MtcGroupPINVOKE.MtcGroupAddedRelationListKey_get();
  public readonly static string MtcGroupUpdatedRelationListKey = MtcGroupPINVOKE.MtcGroupUpdatedRelationListKey_get();
  public readonly static string MtcGroupRemovedRelationListKey = MtcGroupPINVOKE.MtcGroupRemovedRelationListKey_get();
  public readonly static string MtcGroupUpdatedRelationKey = MtcGroupPINVOKE.MtcGroupUpdatedRelationKey_get();
  /// <summary>
  /// These three names pair with the Added, Updated and Removed relation list keys just above.
  /// </summary>
  public readonly static string MtcGroupListToAddKey = MtcGroupPINVOKE.MtcGroupListToAddKey_get();
  public readonly static string MtcGroupListToUpdateKey = MtcGroupPINVOKE.MtcGroupListToUpdateKey_get();
  public readonly static string MtcGroupListToRemoveKey = MtcGroupPINVOKE.MtcGroupListToRemoveKey_get();
  public readonly static string MtcGroupStatusListKey = MtcGroupPINVOKE.MtcGroupStatusListKey_get();
  public readonly static string MtcGroupRelationTypeKey = MtcGroupPINVOKE.MtcGroupRelationTypeKey_get();
  /// <summary>
  /// MtcGroupUpdateTimeKey sits next to the Base and Server time keys. The wrapper never converts
  /// between these or links them to the qwUpdateTime argument of Mtc_GroupRefresh.
  /// </summary>
  public readonly static string MtcGroupUpdateTimeKey = MtcGroupPINVOKE.MtcGroupUpdateTimeKey_get();
  public readonly static string MtcGroupBaseTimeKey = MtcGroupPINVOKE.MtcGroupBaseTimeKey_get();
  public readonly static string MtcGroupServerTimeKey = MtcGroupPINVOKE.MtcGroupServerTimeKey_get();
  public readonly static string MtcGroupIsPartialUpdateKey = MtcGroupPINVOKE.MtcGroupIsPartialUpdateKey_get();
  public readonly static string MtcGroupDisplayNameKey = MtcGroupPINVOKE.MtcGroupDisplayNameKey_get();
  public readonly static string MtcGroupInviterIdKey = MtcGroupPINVOKE.MtcGroupInviterIdKey_get();
  public readonly static string MtcGroupInviterNameKey = MtcGroupPINVOKE.MtcGroupInviterNameKey_get();
  public readonly static string MtcGroupTagKey = MtcGroupPINVOKE.MtcGroupTagKey_get();
  public readonly static string MtcGroupImPushKey = MtcGroupPINVOKE.MtcGroupImPushKey_get();
  public readonly static string MtcGroupApplyIdKey = MtcGroupPINVOKE.MtcGroupApplyIdKey_get();
  public readonly static string MtcGroupInviteIdKey = MtcGroupPINVOKE.MtcGroupInviteIdKey_get();
  public readonly static string MtcGroupMsgIdKey = MtcGroupPINVOKE.MtcGroupMsgIdKey_get();
  public readonly static string MtcGroupBoxKey = MtcGroupPINVOKE.MtcGroupBoxKey_get();
  public readonly static string MtcGroupApplyDescriptionKey = MtcGroupPINVOKE.MtcGroupApplyDescriptionKey_get();
  /// <summary>
  /// From here on, most names come in pairs ending in OkNotification and DidFailNotification, one
  /// pair for each operation method above. Each string is fetched separately, so the wrapper does
  /// not require the two strings of a pair to differ.
  /// </summary>
  public readonly static string MtcGroupCreateOkNotification = MtcGroupPINVOKE.MtcGroupCreateOkNotification_get();
  public readonly static string MtcGroupCreateDidFailNotification = MtcGroupPINVOKE.MtcGroupCreateDidFailNotification_get();
  public readonly static string MtcGroupRemoveOkNotification = MtcGroupPINVOKE.MtcGroupRemoveOkNotification_get();
  public readonly static string MtcGroupRemoveDidFailNotification = MtcGroupPINVOKE.MtcGroupRemoveDidFailNotification_get();
  public readonly static string MtcGroupSetPropertiesOkNotification = MtcGroupPINVOKE.MtcGroupSetPropertiesOkNotification_get();
  public readonly static string MtcGroupSetPropertiesDidFailNotification = MtcGroupPINVOKE.MtcGroupSetPropertiesDidFailNotification_get();
  public readonly static string MtcGroupGetPropertiesOkNotification = MtcGroupPINVOKE.MtcGroupGetPropertiesOkNotification_get();
  public readonly static string MtcGroupGetPropertiesDidFailNotification = MtcGroupPINVOKE.MtcGroupGetPropertiesDidFailNotification_get();
  public readonly static string MtcGroupRefreshOkNotification = MtcGroupPINVOKE.MtcGroupRefreshOkNotification_get();
  public readonly static string MtcGroupRefreshDidFailNotification = MtcGroupPINVOKE.MtcGroupRefreshDidFailNotification_get();
  /// <summary>
  /// Unlike its neighbours, this name has no matching DidFail field and no operation method of the
  /// same name.
  /// </summary>
  public readonly static string MtcGroupChangedNotification = MtcGroupPINVOKE.MtcGroupChangedNotification_get();
  public readonly static string MtcGroupAddRelationOkNotification = MtcGroupPINVOKE.MtcGroupAddRelationOkNotification_get();
  public readonly static string MtcGroupAddRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupAddRelationDidFailNotification_get();
  public readonly static string MtcGroupUpdateRelationOkNotification = MtcGroupPINVOKE.MtcGroupUpdateRelationOkNotification_get();
  public readonly static string MtcGroupUpdateRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupUpdateRelationDidFailNotification_get();
  public readonly static string MtcGroupRemoveRelationOkNotification = MtcGroupPINVOKE.MtcGroupRemoveRelationOkNotification_get();
  public readonly static string MtcGroupRemoveRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupRemoveRelationDidFailNotification_get();
  public readonly static string MtcGroupSetRelationsOkNotification = MtcGroupPINVOKE.MtcGroupSetRelationsOkNotification_get();
  public readonly static string MtcGroupSetRelationsDidFailNotification = MtcGroupPINVOKE.MtcGroupSetRelationsDidFailNotification_get();
  public readonly static string MtcGroupSetRelationStatusOkNotification = MtcGroupPINVOKE.MtcGroupSetRelationStatusOkNotification_get();
  public readonly static string MtcGroupSetRelationStatusDidFailNotification = MtcGroupPINVOKE.MtcGroupSetRelationStatusDidFailNotification_get();
  public readonly static string MtcGroupGetRelationStatusOkNotification = MtcGroupPINVOKE.MtcGroupGetRelationStatusOkNotification_get();
  public readonly static string MtcGroupGetRelationStatusDidFailNotification = MtcGroupPINVOKE.MtcGroupGetRelationStatusDidFailNotification_get();
  /// <summary>
  /// This pair carries the long UpdateIndividualRelation name, so it is easy to confuse with the
  /// UpdateRelation pair above.
  /// </summary>
  public readonly static string MtcGroupUpdateIndividualRelationOkNotification = MtcGroupPINVOKE.MtcGroupUpdateIndividualRelationOkNotification_get();
  public readonly static string MtcGroupUpdateIndividualRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupUpdateIndividualRelationDidFailNotification_get();
  public readonly static string MtcGroupApplyRelationOkNotification = MtcGroupPINVOKE.MtcGroupApplyRelationOkNotification_get();
  public readonly static string MtcGroupApplyRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupApplyRelationDidFailNotification_get();
  public readonly static string MtcGroupInviteRelationOkNotification = MtcGroupPINVOKE.MtcGroupInviteRelationOkNotification_get();
  public readonly static string MtcGroupInviteRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupInviteRelationDidFailNotification_get();
  public readonly static string MtcGroupAcceptRelationOkNotification = MtcGroupPINVOKE.MtcGroupAcceptRelationOkNotification_get();
  public readonly static string MtcGroupAcceptRelationDidFailNotification = MtcGroupPINVOKE.MtcGroupAcceptRelationDidFailNotification_get();
  /// <summary>
  /// Received and Completed names for apply and invite follow, without the Ok and DidFail pattern.
  /// No method in this class is named after them.
  /// </summary>
  public readonly static string MtcGroupApplyReceivedNotification = MtcGroupPINVOKE.MtcGroupApplyReceivedNotification_get();
  public readonly static string MtcGroupApplyCompletedNotification = MtcGroupPINVOKE.MtcGroupApplyCompletedNotification_get();
  public readonly static string MtcGroupInviteReceivedNotification = MtcGroupPINVOKE.MtcGroupInviteReceivedNotification_get();
  public readonly static string MtcGroupInviteCompletedNotification = MtcGroupPINVOKE.MtcGroupInviteCompletedNotification_get();
  /// <summary>
  /// This is the last pair. It matches Mtc_GroupImPush, the last operation method.
  /// </summary>
  public readonly static string MtcGroupImPushOkNotification = MtcGroupPINVOKE.MtcGroupImPushOkNotification_get();
  public readonly static string MtcGroupImPushDidFailNotification = MtcGroupPINVOKE.MtcGroupImPushDidFailNotification_get();

  /// <summary>
  /// An instance has no fields or instance members, so creating one gives access to nothing beyond
  /// the static members.
  /// </summary>
  public MtcGroup() {
  }
}

}
