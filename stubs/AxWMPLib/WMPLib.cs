// Stand-in for the Windows Media Player type library (WMPLib): the play states and the player
// settings that the DorneRo customer screen reads and sets.
using System.Collections.Generic;

namespace WMPLib
{
    public enum WMPPlayState
    {
        wmppsUndefined,
        wmppsPlaying,
        wmppsReady
    }

    public class WMPSettings
    {
        private readonly Dictionary<string, bool> modes = new Dictionary<string, bool>();

        public bool autoStart { get; set; } = true;

        public bool mute { get; set; }

        public int volume { get; set; }

        public void setMode(string modeName, bool value)
        {
            modes[modeName] = value;
        }
    }
}
