/*
 * Declares the managed signatures for the native point functions and for the constants those
 * functions use. The twelve request functions take the uint zCookie first and return an int
 * straight from native code. The remaining members take no arguments and return a constant. Most
 * constants are strings; the two direction constants are ints. The class holds no state and every
 * call goes straight to the native library, so a missing "mtc" library surfaces on first use as
 * DllNotFoundException and a missing symbol as EntryPointNotFoundException. Being internal, it is
 * reachable only from code in the same assembly.
 */
namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcPointPINVOKE {
  /// <summary>
  /// zCookie is a plain uint copied to native code by value. Nothing in this class creates, stores
  /// or checks it, and every request entry point here takes it as its first argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetPoints")]
  public static extern int Mtc_PointGetPoints(uint zCookie);

  /// <summary>
  /// iDays is a signed int, so a negative day count can be passed. Nothing on the managed side
  /// rejects it; native code receives the raw value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetPointsExpireSoon")]
  public static extern int Mtc_PointGetPointsExpireSoon(uint zCookie, int iDays);

  /// <summary>
  /// A C# long is always 64 bits, so both time arguments travel as 64-bit integers on every
  /// platform. If the native parameters were narrower, the arguments would no longer line up.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetBillList")]
  public static extern int Mtc_PointGetBillList(uint zCookie, long dwStartTime, long dwEndTime);

  /// <summary>
  /// iCount is uint. A negative C# int cast to it in an unchecked context wraps, for example
  /// (uint)(-1) becomes 4294967295, and that is the value native code receives.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetBillListByCount")]
  public static extern int Mtc_PointGetBillListByCount(uint zCookie, long dwEndTime, uint iCount);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointDailySign")]
  public static extern int Mtc_PointDailySign(uint zCookie);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetSignDays")]
  public static extern int Mtc_PointGetSignDays(uint zCookie);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetTodaySign")]
  public static extern int Mtc_PointGetTodaySign(uint zCookie);

  /// <summary>
  /// The attribute sets no CharSet, so pcItemId is marshalled with the default, as a
  /// null-terminated narrow-character string. A null C# string reaches native code as a null
  /// pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetPurchasedItem")]
  public static extern int Mtc_PointGetPurchasedItem(uint zCookie, string pcItemId);

  /// <summary>
  /// pcItemIdArray is one string, not a string[]. Any list of ids must already be encoded into that
  /// single string by the caller, in whatever form the native function reads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetPurchasedItems")]
  public static extern int Mtc_PointGetPurchasedItems(uint zCookie, string pcItemIdArray);

  /// <summary>
  /// Item id comes first and package id second. Both are string, so swapping them still compiles
  /// and only misbehaves at run time.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointPurchasePackage")]
  public static extern int Mtc_PointPurchasePackage(uint zCookie, string pcItemId, string pcPackageId);

  /// <summary>
  /// Start id and count are both uint, so a negative int cast to either wraps in the same way as
  /// the bill-list count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetAvailablePackages")]
  public static extern int Mtc_PointGetAvailablePackages(uint zCookie, uint iStartId, uint iCount);

  /// <summary>
  /// Same shape as the available-packages entry point: cookie, then a uint start id, then a uint
  /// count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_PointGetOwnItems")]
  public static extern int Mtc_PointGetOwnItems(uint zCookie, uint iStartId, uint iCount);

  /// <summary>
  /// Constant getters take no arguments and are re-invoked on every call. This class caches
  /// nothing, so each read of a constant costs one native transition.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillSourceDailySign_get")]
  public static extern string MtcPointBillSourceDailySign_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillSourceStore_get")]
  public static extern string MtcPointBillSourceStore_get();

  /// <summary>
  /// The two direction constants come back as int rather than string, so they are compared as
  /// numbers, unlike every other constant in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillDirectionIn_get")]
  public static extern int MtcPointBillDirectionIn_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillDirectionOut_get")]
  public static extern int MtcPointBillDirectionOut_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointReasonNotEnoughPoint_get")]
  public static extern string MtcPointReasonNotEnoughPoint_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointReasonNotAvailable_get")]
  public static extern string MtcPointReasonNotAvailable_get();

  /// <summary>
  /// From here through the update-time getter, each member returns a string constant whose name
  /// ends in Key. None takes an argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPointKey_get")]
  public static extern string MtcPointPointKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointExpireSoonPointKey_get")]
  public static extern string MtcPointExpireSoonPointKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillDirectionKey_get")]
  public static extern string MtcPointBillDirectionKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillIsRefundKey_get")]
  public static extern string MtcPointBillIsRefundKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillSourceKey_get")]
  public static extern string MtcPointBillSourceKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillCommentKey_get")]
  public static extern string MtcPointBillCommentKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillEffectTimeKey_get")]
  public static extern string MtcPointBillEffectTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointBillExpireTimeKey_get")]
  public static extern string MtcPointBillExpireTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointSignResultKey_get")]
  public static extern string MtcPointSignResultKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointNextSignTimeKey_get")]
  public static extern string MtcPointNextSignTimeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointSignReasonKey_get")]
  public static extern string MtcPointSignReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointSignDaysKey_get")]
  public static extern string MtcPointSignDaysKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointSignTodayKey_get")]
  public static extern string MtcPointSignTodayKey_get();

  /// <summary>
  /// Item and package constants follow the sign constants in the same no-argument string pattern,
  /// so adding one means adding one more _get import of this shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemQuantityKey_get")]
  public static extern string MtcPointItemQuantityKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemExpireKey_get")]
  public static extern string MtcPointItemExpireKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPurchaseReasonKey_get")]
  public static extern string MtcPointPurchaseReasonKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemIdKey_get")]
  public static extern string MtcPointItemIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemNameKey_get")]
  public static extern string MtcPointItemNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemTypeKey_get")]
  public static extern string MtcPointItemTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPackageIdKey_get")]
  public static extern string MtcPointPackageIdKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPackageNameKey_get")]
  public static extern string MtcPointPackageNameKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointItemDurationKey_get")]
  public static extern string MtcPointItemDurationKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPurchaseTypeKey_get")]
  public static extern string MtcPointPurchaseTypeKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPackagePriceKey_get")]
  public static extern string MtcPointPackagePriceKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointStatusKey_get")]
  public static extern string MtcPointStatusKey_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointUpdateTimeKey_get")]
  public static extern string MtcPointUpdateTimeKey_get();

  /// <summary>
  /// Notification getters come in Ok/DidFail pairs, one pair for each of the twelve request entry
  /// points above, in the same order the requests are declared.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPointsOkNotification_get")]
  public static extern string MtcPointGetPointsOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPointsDidFailNotification_get")]
  public static extern string MtcPointGetPointsDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPointsExpireSoonOkNotification_get")]
  public static extern string MtcPointGetPointsExpireSoonOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPointsExpireSoonDidFailNotification_get")]
  public static extern string MtcPointGetPointsExpireSoonDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetBillListOkNotification_get")]
  public static extern string MtcPointGetBillListOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetBillListDidFailNotification_get")]
  public static extern string MtcPointGetBillListDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetBillListByCountOkNotification_get")]
  public static extern string MtcPointGetBillListByCountOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetBillListByCountDidFailNotification_get")]
  public static extern string MtcPointGetBillListByCountDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointDailySignOkNotification_get")]
  public static extern string MtcPointDailySignOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointDailySignDidFailNotification_get")]
  public static extern string MtcPointDailySignDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetSignDaysOkNotification_get")]
  public static extern string MtcPointGetSignDaysOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetSignDaysDidFailNotification_get")]
  public static extern string MtcPointGetSignDaysDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetTodaySignOkNotification_get")]
  public static extern string MtcPointGetTodaySignOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetTodaySignDidFailNotification_get")]
  public static extern string MtcPointGetTodaySignDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPurchasedItemOkNotification_get")]
  public static extern string MtcPointGetPurchasedItemOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPurchasedItemDidFailNotification_get")]
  public static extern string MtcPointGetPurchasedItemDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPurchasedItemsOkNotification_get")]
  public static extern string MtcPointGetPurchasedItemsOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetPurchasedItemsDidFailNotification_get")]
  public static extern string MtcPointGetPurchasedItemsDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPurchasePackageOkNotification_get")]
  public static extern string MtcPointPurchasePackageOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointPurchasePackageDidFailNotification_get")]
  public static extern string MtcPointPurchasePackageDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetAvailablePackagesOkNotification_get")]
  public static extern string MtcPointGetAvailablePackagesOkNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetAvailablePackagesDidFailNotification_get")]
  public static extern string MtcPointGetAvailablePackagesDidFailNotification_get();

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetOwnItemsOkNotification_get")]
  public static extern string MtcPointGetOwnItemsOkNotification_get();

  /// <summary>
  /// This is the last of the pairs. Like every string constant getter here, it returns whatever the
  /// native side gives, with no managed fallback: a null native pointer comes back as null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="MtcPointGetOwnItemsDidFailNotification_get")]
  public static extern string MtcPointGetOwnItemsDidFailNotification_get();

}

}
