/*
 * Declares an internal void callback signature with no parameters and no result.
 */
namespace PelleLin.Src.Conference.Doodle.Notation
{
    internal delegate void NoArgDelegate();
}
