/*
 * Holds the settings for a card-network link: a local host and port, a remote host and port, a
 * timeout and a log folder path. It has no logic, and Settings exposes one instance as
 * CardNetSettings.
 */
namespace Entities
{
    public class CardNetSettingsV2
    {
        public CardNetSettingsV2()
        {
        }

        public string LocalHost { get; set; }
        public int LocalPort { get; set; }
        public string RemoteHost { get; set; }
        public int RemotePort { get; set; }
        public int Timeout { get; set; }
        public string LogPath { get; set; }
    }
}
