/*
 * Lists the login kinds; None is zero and so is the default value.
 */
namespace SelmeVex
{
    public enum JMLoginType
    {
        None = 0,
        Anonymous,
        Phone,
        Business,
    }
}
