// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer): a plain
// control that takes the media URL and settings the DorneRo customer screen gives it and reports
// the play state that follows from them; it plays nothing.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private string url = "";

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            settings = new WMPSettings();
        }

        public AxHost.State OcxState { get; set; }

        public string uiMode { get; set; } = "full";

        public WMPSettings settings { get; }

        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsUndefined;

        /// <summary>The media to play; with autoStart on, setting it starts playing it.</summary>
        public string URL
        {
            get => url;
            set
            {
                url = value ?? "";
                playState = url.Length == 0
                    ? WMPPlayState.wmppsUndefined
                    : settings.autoStart ? WMPPlayState.wmppsPlaying : WMPPlayState.wmppsReady;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
