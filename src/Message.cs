/*
 * Plain value pairing a title string with a message string.
 */
namespace TokyoHosto
{
    public struct Message
    {
        public string title, message;

        public Message(string title, string message)
        {
            this.title = title;
            this.message = message;
        }
    }
}
