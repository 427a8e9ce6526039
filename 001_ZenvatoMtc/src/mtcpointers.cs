/*
 * Wraps raw native function pointers in distinct managed types, so that a pointer of one kind
 * cannot be passed where another kind is expected. Every class has the same parts: an internal
 * constructor that stores the IntPtr in a HandleRef tied to the wrapper, a protected constructor
 * that stores a zero pointer, and a static getCPtr that turns the wrapper, or null, into a
 * HandleRef. That HandleRef is the form Mtc_ShCmdAdd takes for its callback. No class frees or
 * releases its pointer; each wrapper only carries it.
 */
namespace Zenvato.Mtc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The twelve classes differ only in name and the code inside them is identical, so keeping them in
/// step means editing all twelve.
/// </summary>
public class SWIGTYPE_p_f_int__void {
  /// <summary>
  /// Set in a constructor and never reassigned. It holds the pointer and, when set by the internal
  /// constructor, this wrapper as the object kept alive during a call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is accepted but never read. Passing IntPtr.Zero gives a wrapper whose getCPtr yields
  /// the same null pointer as getCPtr(null).
  /// </summary>
  internal SWIGTYPE_p_f_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Protected and parameterless, so only subclasses reach it; the resulting handle has no wrapper
  /// object and a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_f_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument becomes a new HandleRef with a zero pointer, so the native side receives NULL
  /// instead of the call throwing on obj.swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape as SWIGTYPE_p_f_int__void; as a separate type, its getCPtr rejects other wrappers at
/// compile time.
/// </summary>
public class SWIGTYPE_p_f_int_a___p_char__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_int_a___p_char__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_int_a___p_char__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_int_a___p_char__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; it holds only the address, and nothing is ever read through it on the managed side.
/// </summary>
public class SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_int_int_a___tagMTC_CONF_LAYOUT_ITEM_int_int__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; the IntPtr given to the internal constructor is stored without a null check.
/// </summary>
public class SWIGTYPE_p_f_p_char__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_char__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_char__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_char__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; the internal constructor means only this assembly can wrap a raw address.
/// </summary>
public class SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_char_p_char_p_char_p_char__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; a subclass built through the protected constructor always reports a zero pointer,
/// because swigCPtr is private.
/// </summary>
public class SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_q_const__char_p_void_int_int_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; getCPtr is internal, so only this assembly can get the HandleRef back out.
/// </summary>
public class SWIGTYPE_p_f_size_t_p_q_const__char__int {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_size_t_p_q_const__char__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_size_t_p_q_const__char__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_size_t_p_q_const__char__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; with no Equals override, two wrappers of one address compare unequal.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; it can only be built from an IntPtr, never from a managed delegate.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_p_void_p_q_const__unsigned_char_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; no finalizer is declared, so dropping the wrapper leaves the native pointer
/// untouched.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape; the HandleRef keeps this wrapper alive only for the span of a call that receives it.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Same shape as the rest, with no members beyond its field, two constructors and getCPtr.
/// </summary>
public class SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_int_p_void_p_unsigned_char_p_unsigned_char_int_p_int_p_q_const__char_q_const__unsigned_short__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
