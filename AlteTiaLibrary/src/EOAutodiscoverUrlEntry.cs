using System;

namespace AlteTiaLibrary
{
    /// <summary>
    /// Caches a user's Autodiscover address together with the time it was stored.
    /// </summary>
    public class EOAutodiscoverUrlEntry
    {

        public EOAutodiscoverUrlEntry()
        {
        }

        public EOAutodiscoverUrlEntry(String username, String autodiscoverUrl)
        {
            try
            {
                this.Username = username;
                this.AutoDiscoverUrl = autodiscoverUrl;
                // Local time is recorded when the entry is built, not when the address was
                // discovered.
                this.Timestamp = DateTime.Now;
            }
            catch (Exception)
            {
            }
        }

        public String Username { get; set; }
        public String AutoDiscoverUrl { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
