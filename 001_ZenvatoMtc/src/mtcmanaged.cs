namespace Zenvato.Mtc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a raw native pointer as an opaque value; the class keeps no other state and never frees
/// the pointer.
/// </summary>
public class SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__int(IntPtr cPtr, bool futureUse) {
    // HandleRef pairs the pointer with this wrapper, so the wrapper stays reachable while a
    // platform call uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__int() {
    // Leaves a zero pointer with no owning object, so getCPtr yields IntPtr.Zero for such
    // instances.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_p_q_const__unsigned_char_unsigned_int__int obj) {
    // A null wrapper maps to IntPtr.Zero, so callers can pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same pattern as above for a second native pointer type.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_size_t_p_q_const__unsigned_char_int__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_size_t_p_q_const__unsigned_char_int__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_size_t_p_q_const__unsigned_char_int__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_size_t_p_q_const__unsigned_char_int__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
