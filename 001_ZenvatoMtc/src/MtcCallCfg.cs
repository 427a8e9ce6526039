/*
 * Passes call-encryption settings to the native library through MtcCallCfgPINVOKE. One method
 * takes an int flag; the other takes a user-data pointer and five callback wrappers. Both return
 * the native int status unchanged, and the class keeps no state.
 */
using System;

namespace Zenvato.Mtc {

public class MtcCallCfg {
  public static int Mtc_CallCfgEnableEncryption(int bEnable) {
    int ret = MtcCallCfgPINVOKE.Mtc_CallCfgEnableEncryption(bEnable);
    return ret;
  }

  /// <summary>
  /// Before the call, each callback wrapper is reduced to its native handle by its own type's
  /// getCPtr. pUserData passes through as a raw IntPtr, and this class holds no reference to the
  /// wrappers or the pointer afterwards.
  /// </summary>
  public static int Mtc_CallCfgSetEncryption(IntPtr pUserData, SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void pfnEncryptInit, SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void pfnDecryptInit, SWIGTYPE_p_f_unsigned_int_p_void__void pfnEncryptDestroy, SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void pfnEncrypt, SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void pfnDecrypt) {
    int ret = MtcCallCfgPINVOKE.Mtc_CallCfgSetEncryption(pUserData, SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void.getCPtr(pfnEncryptInit), SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void.getCPtr(pfnDecryptInit), SWIGTYPE_p_f_unsigned_int_p_void__void.getCPtr(pfnEncryptDestroy), SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void.getCPtr(pfnEncrypt), SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void.getCPtr(pfnDecrypt));
    return ret;
  }

}

}
