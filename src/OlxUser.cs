/*
 * Wraps a marketplace user record in a single lowercase data property.
 */
namespace Obsalin
{
    public class OlxUser
    {
        public OlxUserData data { get; set; }

    }
}
