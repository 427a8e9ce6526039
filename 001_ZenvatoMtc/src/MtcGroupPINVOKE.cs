/*
 * Declares bindings to the group functions of the native mtc library, covering creating and
 * removing groups, reading and writing their properties, and adding, updating, applying for,
 * inviting to and accepting relations. Sixteen of the functions take a uint zCookie first and
 * return an int. Each of those sixteen has a matching pair of Ok and DidFail name getters further
 * down. The other getters return the string keys and further names that the library defines, and
 * nothing here stores them. The class holds no state and enforces no call order, so any such rule
 * belongs to the C functions.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcGroupPINVOKE {
  /// <summary>
  /// The library name has no extension, so the .NET runtime adds the platform's usual file name
  /// decoration when it probes for the library. It loads the library on the first call into any
  /// member, not at startup, and a missing library surfaces as DllNotFoundException at that call.
  /// Because EntryPoint is given explicitly, renaming the C# method leaves the binding alone. A
  /// mistyped EntryPoint fails with EntryPointNotFoundException only when that one method is first
  /// called.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupCreate")]
  public static extern int Mtc_GroupCreate(uint zCookie, uint iType, string pcName, string pcInfo, string pcRelationsToAdd);

  /// <summary>
  /// As in every cookie-taking call here, zCookie goes by value and is not examined on this side. A
  /// null pcGroupId reaches C as a null pointer, since default string marshalling maps null to
  /// NULL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupRemove")]
  public static extern int Mtc_GroupRemove(uint zCookie, string pcGroupId);

  /// <summary>
  /// No CharSet is set on any import, so strings use the default Ansi marshalling. On Windows they
  /// are converted to the system code page, and under .NET Core on other platforms to UTF-8, before
  /// the C function sees them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupSetProperties")]
  public static extern int Mtc_GroupSetProperties(uint zCookie, string pcGroupId, string pcInfo);

  /// <summary>
  /// Takes only the cookie and the group id and returns an int. The signature has no out parameter
  /// and no string return, so the properties themselves cannot come back through this call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupGetProperties")]
  public static extern int Mtc_GroupGetProperties(uint zCookie, string pcGroupId);

  /// <summary>
  /// qwUpdateTime is a C# long, so it crosses as a signed 64-bit value. A number such as
  /// 5000000000, which needs more than 32 bits, reaches C intact.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupRefresh")]
  public static extern int Mtc_GroupRefresh(uint zCookie, string pcGroupId, long qwUpdateTime);

  /// <summary>
  /// iRelationType is a uint, so a negative int needs an explicit cast before it can be passed. Add
  /// and Update share the same six-argument shape and differ only in the C symbol they bind.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupAddRelation")]
  public static extern int Mtc_GroupAddRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag);

  /// <summary>
  /// Because Add and Update have identical signatures, calling the wrong one still compiles. Only
  /// the EntryPoint string decides which C function runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupUpdateRelation")]
  public static extern int Mtc_GroupUpdateRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcUri, string pcDisplayName, string pcTag);

  /// <summary>
  /// The relation to remove is named by pcUri alone. Display name and tag, which Add and Update
  /// carry, are not passed here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupRemoveRelation")]
  public static extern int Mtc_GroupRemoveRelation(uint zCookie, string pcGroupId, string pcUri);

  /// <summary>
  /// The whole relation payload travels as the single string pcInfo, not as per-relation arguments.
  /// Its content is built by the caller and is not inspected here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupSetRelations")]
  public static extern int Mtc_GroupSetRelations(uint zCookie, string pcGroupId, string pcInfo);

  /// <summary>
  /// One call carries one pcKey and pcValue for one pcUid. Writing two keys takes two calls and two
  /// native round trips.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupSetRelationStatus")]
  public static extern int Mtc_GroupSetRelationStatus(uint zCookie, string pcGroupId, string pcUid, string pcKey, string pcValue);

  /// <summary>
  /// Like GetProperties, this returns only an int; any status data asked for by pcInfo cannot come
  /// back through this signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupGetRelationStatus")]
  public static extern int Mtc_GroupGetRelationStatus(uint zCookie, string pcGroupId, string pcInfo);

  /// <summary>
  /// Unlike the calls above, this one takes no cookie and returns a string instead of an int. The
  /// marshaller turns the returned C string into a managed string, and a null pointer becomes null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupGetUid")]
  public static extern string Mtc_GroupGetUid();

  /// <summary>
  /// Also takes no cookie. The answer comes back as a raw int, with no bool marshalling applied, so
  /// callers must compare the number themselves.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupIsValidGroupId")]
  public static extern int Mtc_GroupIsValidGroupId(string pcStr);

  /// <summary>
  /// Differs from UpdateRelation by taking no relation type and no uri. Besides the cookie and
  /// group id, it passes only display name, tag and an info string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupUpdateIndividualRelation")]
  public static extern int Mtc_GroupUpdateIndividualRelation(uint zCookie, string pcGroupId, string pcDisplayName, string pcTag, string pcInfo);

  /// <summary>
  /// The relation type is a uint here as in AddRelation. The description is the only free-text
  /// argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupApplyRelation")]
  public static extern int Mtc_GroupApplyRelation(uint zCookie, string pcGroupId, uint iRelationType, string pcDescription);

  /// <summary>
  /// pcTargetId comes before iRelationType, and Apply has no target at all. Adjacent arguments of
  /// the same type could be swapped and still compile, so the order must follow the C prototype
  /// exactly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupInviteRelation")]
  public static extern int Mtc_GroupInviteRelation(uint zCookie, string pcGroupId, string pcTargetId, uint iRelationType, string pcDescription);

  /// <summary>
  /// Selects its subject by a 64-bit message id instead of a group id. A C# long is 64 bits on
  /// every platform, so the C parameter must be a 64-bit type for the arguments to line up.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupAcceptRelation")]
  public static extern int Mtc_GroupAcceptRelation(uint zCookie, long dwMsgId, string pcDisplayName, string pcTag);

  /// <summary>
  /// bImPush is an int, so it crosses as a 32-bit integer with no conversion. Switching it to C#
  /// bool would change the marshalling to a 4-byte Win32 BOOL by default.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_GroupImPush")]
  public static extern int Mtc_GroupImPush(uint zCookie, string pcGroupId, int bImPush);

  /// <summary>
  /// From here on, each member reads one named value from the library and takes no arguments.
  /// Nothing in this class stores the result, so every call crosses into native code again.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropNameKey_get")]
  public static extern string MtcGroupPropNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropTypeKey_get")]
  public static extern string MtcGroupPropTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropUpdateMethodKey_get")]
  public static extern string MtcGroupPropUpdateMethodKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropPermissionKey_get")]
  public static extern string MtcGroupPropPermissionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropControlKey_get")]
  public static extern string MtcGroupPropControlKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupReasonCodeKey_get")]
  public static extern string MtcGroupReasonCodeKey_get();

  /// <summary>
  /// The reason detail key has a counterpart in MtcImPINVOKE under MtcImReasonDetailKey_get. The
  /// two bind different C symbols, so nothing here ties their values together.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupReasonDetailKey_get")]
  public static extern string MtcGroupReasonDetailKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupPropertiesKey_get")]
  public static extern string MtcGroupPropertiesKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRidTypeKey_get")]
  public static extern string MtcGroupRidTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRidKey_get")]
  public static extern string MtcGroupRidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUserUidKey_get")]
  public static extern string MtcGroupUserUidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInvokerUidKey_get")]
  public static extern string MtcGroupInvokerUidKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUserUriKey_get")]
  public static extern string MtcGroupUserUriKey_get();

  /// <summary>
  /// The full relation list key and the added, updated and removed list keys are four separate
  /// symbols. Code that reads all four makes four native calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRelationListKey_get")]
  public static extern string MtcGroupRelationListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupAddedRelationListKey_get")]
  public static extern string MtcGroupAddedRelationListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdatedRelationListKey_get")]
  public static extern string MtcGroupUpdatedRelationListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRemovedRelationListKey_get")]
  public static extern string MtcGroupRemovedRelationListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdatedRelationKey_get")]
  public static extern string MtcGroupUpdatedRelationKey_get();

  /// <summary>
  /// The ListToAdd, ListToUpdate and ListToRemove keys are separate symbols from the Added, Updated
  /// and Removed relation list keys above. Nothing here relates one set to the other.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupListToAddKey_get")]
  public static extern string MtcGroupListToAddKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupListToUpdateKey_get")]
  public static extern string MtcGroupListToUpdateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupListToRemoveKey_get")]
  public static extern string MtcGroupListToRemoveKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupStatusListKey_get")]
  public static extern string MtcGroupStatusListKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRelationTypeKey_get")]
  public static extern string MtcGroupRelationTypeKey_get();

  /// <summary>
  /// The update, base and server time keys are strings like the other keys. Refresh, by contrast,
  /// takes its time directly as a long parameter, not through a key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdateTimeKey_get")]
  public static extern string MtcGroupUpdateTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupBaseTimeKey_get")]
  public static extern string MtcGroupBaseTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupServerTimeKey_get")]
  public static extern string MtcGroupServerTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupIsPartialUpdateKey_get")]
  public static extern string MtcGroupIsPartialUpdateKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupDisplayNameKey_get")]
  public static extern string MtcGroupDisplayNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviterIdKey_get")]
  public static extern string MtcGroupInviterIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviterNameKey_get")]
  public static extern string MtcGroupInviterNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupTagKey_get")]
  public static extern string MtcGroupTagKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupImPushKey_get")]
  public static extern string MtcGroupImPushKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyIdKey_get")]
  public static extern string MtcGroupApplyIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviteIdKey_get")]
  public static extern string MtcGroupInviteIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupMsgIdKey_get")]
  public static extern string MtcGroupMsgIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupBoxKey_get")]
  public static extern string MtcGroupBoxKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyDescriptionKey_get")]
  public static extern string MtcGroupApplyDescriptionKey_get();

  /// <summary>
  /// From here to the end, the names come in Ok and DidFail pairs, one pair per cookie-taking call,
  /// in the same order as those calls. The exception is a few unpaired names that sit between the
  /// pairs with no call of their own.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupCreateOkNotification_get")]
  public static extern string MtcGroupCreateOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupCreateDidFailNotification_get")]
  public static extern string MtcGroupCreateDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRemoveOkNotification_get")]
  public static extern string MtcGroupRemoveOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRemoveDidFailNotification_get")]
  public static extern string MtcGroupRemoveDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetPropertiesOkNotification_get")]
  public static extern string MtcGroupSetPropertiesOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetPropertiesDidFailNotification_get")]
  public static extern string MtcGroupSetPropertiesDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupGetPropertiesOkNotification_get")]
  public static extern string MtcGroupGetPropertiesOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupGetPropertiesDidFailNotification_get")]
  public static extern string MtcGroupGetPropertiesDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRefreshOkNotification_get")]
  public static extern string MtcGroupRefreshOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRefreshDidFailNotification_get")]
  public static extern string MtcGroupRefreshDidFailNotification_get();

  /// <summary>
  /// This name has no DidFail partner and no call of its own, unlike the pairs around it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupChangedNotification_get")]
  public static extern string MtcGroupChangedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupAddRelationOkNotification_get")]
  public static extern string MtcGroupAddRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupAddRelationDidFailNotification_get")]
  public static extern string MtcGroupAddRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdateRelationOkNotification_get")]
  public static extern string MtcGroupUpdateRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdateRelationDidFailNotification_get")]
  public static extern string MtcGroupUpdateRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRemoveRelationOkNotification_get")]
  public static extern string MtcGroupRemoveRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupRemoveRelationDidFailNotification_get")]
  public static extern string MtcGroupRemoveRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetRelationsOkNotification_get")]
  public static extern string MtcGroupSetRelationsOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetRelationsDidFailNotification_get")]
  public static extern string MtcGroupSetRelationsDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetRelationStatusOkNotification_get")]
  public static extern string MtcGroupSetRelationStatusOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupSetRelationStatusDidFailNotification_get")]
  public static extern string MtcGroupSetRelationStatusDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupGetRelationStatusOkNotification_get")]
  public static extern string MtcGroupGetRelationStatusOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupGetRelationStatusDidFailNotification_get")]
  public static extern string MtcGroupGetRelationStatusDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdateIndividualRelationOkNotification_get")]
  public static extern string MtcGroupUpdateIndividualRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupUpdateIndividualRelationDidFailNotification_get")]
  public static extern string MtcGroupUpdateIndividualRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyRelationOkNotification_get")]
  public static extern string MtcGroupApplyRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyRelationDidFailNotification_get")]
  public static extern string MtcGroupApplyRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviteRelationOkNotification_get")]
  public static extern string MtcGroupInviteRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviteRelationDidFailNotification_get")]
  public static extern string MtcGroupInviteRelationDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupAcceptRelationOkNotification_get")]
  public static extern string MtcGroupAcceptRelationOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupAcceptRelationDidFailNotification_get")]
  public static extern string MtcGroupAcceptRelationDidFailNotification_get();

  /// <summary>
  /// The Received and Completed names for apply and invite are unpaired. They follow the
  /// AcceptRelation pair and have no binding call in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyReceivedNotification_get")]
  public static extern string MtcGroupApplyReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupApplyCompletedNotification_get")]
  public static extern string MtcGroupApplyCompletedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviteReceivedNotification_get")]
  public static extern string MtcGroupInviteReceivedNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupInviteCompletedNotification_get")]
  public static extern string MtcGroupInviteCompletedNotification_get();

  /// <summary>
  /// The ImPush pair is the last of the sixteen pairs and matches Mtc_GroupImPush, the last
  /// cookie-taking call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupImPushOkNotification_get")]
  public static extern string MtcGroupImPushOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcGroupImPushDidFailNotification_get")]
  public static extern string MtcGroupImPushDidFailNotification_get();

}

}
