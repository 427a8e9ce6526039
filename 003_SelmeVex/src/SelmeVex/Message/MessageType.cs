/*
 * String constants that name the two message kinds, file and text.
 */
namespace SelmeVex.Message
{
    static class MessageType
    {
        public const string File = "FILE";

        public const string Text = "TextMessage";
    }
}
