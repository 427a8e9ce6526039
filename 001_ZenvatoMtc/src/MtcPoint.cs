/*
 * Exposes a set of point-related native operations to managed code as static methods. Each method
 * passes its arguments unchanged to the matching entry in MtcPointPINVOKE and returns the native
 * int result without looking at it. The class also publishes a long list of string and int
 * constants, each read from a native getter when the type's static fields are initialized. Callers
 * need no instance and share no managed state beyond those read-only values, so any order the
 * calls must follow, and what the integer results mean, is decided on the native side.
 */
namespace Zenvato.Mtc {
/// <summary>
/// Holds no instance data, so every member is reached through the type name, and an instance would
/// give access to nothing extra.
/// </summary>
public class MtcPoint {
  /// <summary>
  /// Adds no validation, so a zero or reused cookie reaches the native call exactly as given, and
  /// the returned int is whatever the native side produced.
  /// </summary>
  public static int Mtc_PointGetPoints(uint zCookie) {
    int ret = MtcPointPINVOKE.Mtc_PointGetPoints(zCookie);
    return ret;
  }

  /// <summary>
  /// iDays is a signed int, so a zero or negative value is not rejected here and goes on unchanged
  /// for the native code to handle.
  /// </summary>
  public static int Mtc_PointGetPointsExpireSoon(uint zCookie, int iDays) {
    int ret = MtcPointPINVOKE.Mtc_PointGetPointsExpireSoon(zCookie, iDays);
    return ret;
  }

  /// <summary>
  /// Both time bounds are 64-bit and are never compared here, so a start later than the end is not
  /// caught in managed code.
  /// </summary>
  public static int Mtc_PointGetBillList(uint zCookie, long dwStartTime, long dwEndTime) {
    int ret = MtcPointPINVOKE.Mtc_PointGetBillList(zCookie, dwStartTime, dwEndTime);
    return ret;
  }

  /// <summary>
  /// Unlike Mtc_PointGetBillList, this takes only an upper time bound plus a count. The count is
  /// unsigned, so it cannot be negative, but zero can be passed and is forwarded as is.
  /// </summary>
  public static int Mtc_PointGetBillListByCount(uint zCookie, long dwEndTime, uint iCount) {
    int ret = MtcPointPINVOKE.Mtc_PointGetBillListByCount(zCookie, dwEndTime, iCount);
    return ret;
  }

  /// <summary>
  /// Takes only the cookie and keeps no record of earlier calls, so repeated calls each reach the
  /// native side.
  /// </summary>
  public static int Mtc_PointDailySign(uint zCookie) {
    int ret = MtcPointPINVOKE.Mtc_PointDailySign(zCookie);
    return ret;
  }

  public static int Mtc_PointGetSignDays(uint zCookie) {
    int ret = MtcPointPINVOKE.Mtc_PointGetSignDays(zCookie);
    return ret;
  }

  /// <summary>
  /// Has the same one-argument shape as Mtc_PointGetSignDays and Mtc_PointDailySign; the three
  /// differ only in which native entry point receives the cookie.
  /// </summary>
  public static int Mtc_PointGetTodaySign(uint zCookie) {
    int ret = MtcPointPINVOKE.Mtc_PointGetTodaySign(zCookie);
    return ret;
  }

  /// <summary>
  /// No null or empty check is made here, so a null item id is passed straight to MtcPointPINVOKE.
  /// </summary>
  public static int Mtc_PointGetPurchasedItem(uint zCookie, string pcItemId) {
    int ret = MtcPointPINVOKE.Mtc_PointGetPurchasedItem(zCookie, pcItemId);
    return ret;
  }

  /// <summary>
  /// The ids arrive as a single string, not a managed array, and are forwarded without any parsing
  /// or splitting in this layer.
  /// </summary>
  public static int Mtc_PointGetPurchasedItems(uint zCookie, string pcItemIdArray) {
    int ret = MtcPointPINVOKE.Mtc_PointGetPurchasedItems(zCookie, pcItemIdArray);
    return ret;
  }

  /// <summary>
  /// Both ids go together in one native call, and neither is checked for null or empty here.
  /// </summary>
  public static int Mtc_PointPurchasePackage(uint zCookie, string pcItemId, string pcPackageId) {
    int ret = MtcPointPINVOKE.Mtc_PointPurchasePackage(zCookie, pcItemId, pcPackageId);
    return ret;
  }

  /// <summary>
  /// The wrapper keeps no position between calls, so every call must supply its own unsigned start
  /// and count.
  /// </summary>
  public static int Mtc_PointGetAvailablePackages(uint zCookie, uint iStartId, uint iCount) {
    int ret = MtcPointPINVOKE.Mtc_PointGetAvailablePackages(zCookie, iStartId, iCount);
    return ret;
  }

  /// <summary>
  /// Has the same start-and-count shape as Mtc_PointGetAvailablePackages, again with no state kept
  /// between calls.
  /// </summary>
  public static int Mtc_PointGetOwnItems(uint zCookie, uint iStartId, uint iCount) {
    int ret = MtcPointPINVOKE.Mtc_PointGetOwnItems(zCookie, iStartId, iCount);
    return ret;
  }

  /// <summary>
  /// These are static readonly initializers, so each native getter runs once during type
  /// initialization and later reads return the stored value. The class has no static constructor,
  /// so the runtime may run them earlier than first use. If any getter throws, type initialization
  /// fails and later access to the static fields raises TypeInitializationException.
  /// </summary>
  public readonly static string MtcPointBillSourceDailySign = MtcPointPINVOKE.MtcPointBillSourceDailySign_get();
  public readonly static string MtcPointBillSourceStore = MtcPointPINVOKE.MtcPointBillSourceStore_get();
  /// <summary>
  /// Only these two constants are ints and the rest are strings, so checks against them compare
  /// numbers rather than text.
  /// </summary>
  public readonly static int MtcPointBillDirectionIn = MtcPointPINVOKE.MtcPointBillDirectionIn_get();
  public readonly static int MtcPointBillDirectionOut = MtcPointPINVOKE.MtcPointBillDirectionOut_get();
  public readonly static string MtcPointReasonNotEnoughPoint = MtcPointPINVOKE.MtcPointReasonNotEnoughPoint_get();
  public readonly static string MtcPointReasonNotAvailable = MtcPointPINVOKE.MtcPointReasonNotAvailable_get();
  /// <summary>
  /// From here the names end in Key. Their values come from the native library, not from managed
  /// literals, so code that hard-codes the same text would not follow a change made on the native
  /// side.
  /// </summary>
  public readonly static string MtcPointPointKey = MtcPointPINVOKE.MtcPointPointKey_get();
  public readonly static string MtcPointExpireSoonPointKey = MtcPointPINVOKE.MtcPointExpireSoonPointKey_get();
  public readonly static string MtcPointBillDirectionKey = MtcPointPINVOKE.MtcPointBillDirectionKey_get();
  public readonly static string MtcPointBillIsRefundKey = MtcPointPINVOKE.MtcPointBillIsRefundKey_get();
  public readonly static string MtcPointBillSourceKey = MtcPointPINVOKE.MtcPointBillSourceKey_get();
  public readonly static string MtcPointBillCommentKey = MtcPointPINVOKE.MtcPointBillCommentKey_get();
  public readonly static string MtcPointBillEffectTimeKey = MtcPointPINVOKE.MtcPointBillEffectTimeKey_get();
  public readonly static string MtcPointBillExpireTimeKey = MtcPointPINVOKE.MtcPointBillExpireTimeKey_get();
  public readonly static string MtcPointSignResultKey = MtcPointPINVOKE.MtcPointSignResultKey_get();
  public readonly static string MtcPointNextSignTimeKey = MtcPointPINVOKE.MtcPointNextSignTimeKey_get();
  public readonly static string MtcPointSignReasonKey = MtcPointPINVOKE.MtcPointSignReasonKey_get();
  public readonly static string MtcPointSignDaysKey = MtcPointPINVOKE.MtcPointSignDaysKey_get();
  public readonly static string MtcPointSignTodayKey = MtcPointPINVOKE.MtcPointSignTodayKey_get();
  public readonly static string MtcPointItemQuantityKey = MtcPointPINVOKE.MtcPointItemQuantityKey_get();
  public readonly static string MtcPointItemExpireKey = MtcPointPINVOKE.MtcPointItemExpireKey_get();
  public readonly static string MtcPointPurchaseReasonKey = MtcPointPINVOKE.MtcPointPurchaseReasonKey_get();
  public readonly static string MtcPointItemIdKey = MtcPointPINVOKE.MtcPointItemIdKey_get();
  public readonly static string MtcPointItemNameKey = MtcPointPINVOKE.MtcPointItemNameKey_get();
  public readonly static string MtcPointItemTypeKey = MtcPointPINVOKE.MtcPointItemTypeKey_get();
  public readonly static string MtcPointPackageIdKey = MtcPointPINVOKE.MtcPointPackageIdKey_get();
  public readonly static string MtcPointPackageNameKey = MtcPointPINVOKE.MtcPointPackageNameKey_get();
  public readonly static string MtcPointItemDurationKey = MtcPointPINVOKE.MtcPointItemDurationKey_get();
  public readonly static string MtcPointPurchaseTypeKey = MtcPointPINVOKE.MtcPointPurchaseTypeKey_get();
  public readonly static string MtcPointPackagePriceKey = MtcPointPINVOKE.MtcPointPackagePriceKey_get();
  public readonly static string MtcPointStatusKey = MtcPointPINVOKE.MtcPointStatusKey_get();
  public readonly static string MtcPointUpdateTimeKey = MtcPointPINVOKE.MtcPointUpdateTimeKey_get();
  /// <summary>
  /// From here each request method has a pair of fields with Ok and DidFail suffixes, and as with
  /// the others their string values come only from native getters.
  /// </summary>
  public readonly static string MtcPointGetPointsOkNotification = MtcPointPINVOKE.MtcPointGetPointsOkNotification_get();
  public readonly static string MtcPointGetPointsDidFailNotification = MtcPointPINVOKE.MtcPointGetPointsDidFailNotification_get();
  public readonly static string MtcPointGetPointsExpireSoonOkNotification = MtcPointPINVOKE.MtcPointGetPointsExpireSoonOkNotification_get();
  public readonly static string MtcPointGetPointsExpireSoonDidFailNotification = MtcPointPINVOKE.MtcPointGetPointsExpireSoonDidFailNotification_get();
  public readonly static string MtcPointGetBillListOkNotification = MtcPointPINVOKE.MtcPointGetBillListOkNotification_get();
  public readonly static string MtcPointGetBillListDidFailNotification = MtcPointPINVOKE.MtcPointGetBillListDidFailNotification_get();
  public readonly static string MtcPointGetBillListByCountOkNotification = MtcPointPINVOKE.MtcPointGetBillListByCountOkNotification_get();
  public readonly static string MtcPointGetBillListByCountDidFailNotification = MtcPointPINVOKE.MtcPointGetBillListByCountDidFailNotification_get();
  public readonly static string MtcPointDailySignOkNotification = MtcPointPINVOKE.MtcPointDailySignOkNotification_get();
  public readonly static string MtcPointDailySignDidFailNotification = MtcPointPINVOKE.MtcPointDailySignDidFailNotification_get();
  public readonly static string MtcPointGetSignDaysOkNotification = MtcPointPINVOKE.MtcPointGetSignDaysOkNotification_get();
  public readonly static string MtcPointGetSignDaysDidFailNotification = MtcPointPINVOKE.MtcPointGetSignDaysDidFailNotification_get();
  public readonly static string MtcPointGetTodaySignOkNotification = MtcPointPINVOKE.MtcPointGetTodaySignOkNotification_get();
  public readonly static string MtcPointGetTodaySignDidFailNotification = MtcPointPINVOKE.MtcPointGetTodaySignDidFailNotification_get();
  public readonly static string MtcPointGetPurchasedItemOkNotification = MtcPointPINVOKE.MtcPointGetPurchasedItemOkNotification_get();
  public readonly static string MtcPointGetPurchasedItemDidFailNotification = MtcPointPINVOKE.MtcPointGetPurchasedItemDidFailNotification_get();
  public readonly static string MtcPointGetPurchasedItemsOkNotification = MtcPointPINVOKE.MtcPointGetPurchasedItemsOkNotification_get();
  public readonly static string MtcPointGetPurchasedItemsDidFailNotification = MtcPointPINVOKE.MtcPointGetPurchasedItemsDidFailNotification_get();
  public readonly static string MtcPointPurchasePackageOkNotification = MtcPointPINVOKE.MtcPointPurchasePackageOkNotification_get();
  public readonly static string MtcPointPurchasePackageDidFailNotification = MtcPointPINVOKE.MtcPointPurchasePackageDidFailNotification_get();
  public readonly static string MtcPointGetAvailablePackagesOkNotification = MtcPointPINVOKE.MtcPointGetAvailablePackagesOkNotification_get();
  public readonly static string MtcPointGetAvailablePackagesDidFailNotification = MtcPointPINVOKE.MtcPointGetAvailablePackagesDidFailNotification_get();
  public readonly static string MtcPointGetOwnItemsOkNotification = MtcPointPINVOKE.MtcPointGetOwnItemsOkNotification_get();
  /// <summary>
  /// Closes the pairs with the one matching Mtc_PointGetOwnItems, the last wrapper method above.
  /// </summary>
  public readonly static string MtcPointGetOwnItemsDidFailNotification = MtcPointPINVOKE.MtcPointGetOwnItemsDidFailNotification_get();
}

}
