/*
 * Declares a parameterless, void-returning delegate type visible only within this assembly.
 */
namespace SelmeVex.Src.CustomControls.Notation
{
    internal delegate void NoArgDelegate();
}
