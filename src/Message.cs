/*
 * A plain value pairing a title with a message text.
 */
namespace Fivesome
{
    public struct Message
    {
        public string  title;
        public string message;

        public Message(string  title, string message)
        {
            this.title = title;
            this.message = message;
        }
    }
}
