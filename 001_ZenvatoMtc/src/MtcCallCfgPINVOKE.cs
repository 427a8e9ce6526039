namespace Zenvato.Mtc {

// Entry points in the native library "mtc": each is the C function of the same name; a constant X is read through the C function X_get().
internal class MtcCallCfgPINVOKE {
  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallCfgEnableEncryption")]
  public static extern int Mtc_CallCfgEnableEncryption(int bEnable);

  [global::System.Runtime.InteropServices.DllImport("mtc", EntryPoint="Mtc_CallCfgSetEncryption")]
  public static extern int Mtc_CallCfgSetEncryption(global::System.IntPtr pUserData, global::System.Runtime.InteropServices.HandleRef pfnEncryptInit, global::System.Runtime.InteropServices.HandleRef pfnDecryptInit, global::System.Runtime.InteropServices.HandleRef pfnEncryptDestroy, global::System.Runtime.InteropServices.HandleRef pfnEncrypt, global::System.Runtime.InteropServices.HandleRef pfnDecrypt);

}

}
