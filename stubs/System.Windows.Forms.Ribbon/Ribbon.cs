// Stand-in for the Office-style Ribbon control library (System.Windows.Forms.Ribbon*), written from
// what FrmConsulta's designer sets. The ribbon shows the panels of its first tab side by side, each
// panel's buttons as plain buttons; clicking one raises the RibbonButton's Click.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonOrbStyle
    {
        Office_2013
    }

    public enum RibbonElementSizeMode
    {
        Compact
    }

    /// <summary>
    /// The drop-down of the ribbon's orb (the application menu).
    /// </summary>
    public class RibbonOrbDropDown : Control
    {
        public int BorderRoundness { get; set; }
    }

    public class Ribbon : Control
    {
        private readonly FlowLayoutPanel panelsHost = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Controls.Add(panelsHost);
        }

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();
        /// <summary>
        /// These settings are only stored; nothing here draws a caption bar, orb or tab headers or
        /// ever minimizes, unlike the real ribbon.
        /// </summary>
        public bool CaptionBarVisible { get; set; }
        public bool Minimized { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public bool OrbVisible { get; set; }
        public Font RibbonTabFont { get; set; }
        public int TabSpacing { get; set; }

        /// <summary>
        /// Builds the panels of the first tab only, when the control is created, so other tabs and
        /// later changes to Tabs never show; the real ribbon lets the user switch among all its
        /// tabs.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            panelsHost.Controls.Clear();
            if (Tabs.Count == 0)
                return;

            foreach (RibbonPanel panel in Tabs[0].Panels)
            {
                GroupBox group = new GroupBox { Text = panel.Text, AutoSize = true, Height = Height - 8 };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, WrapContents = false };
                foreach (RibbonButton item in panel.Items)
                {
                    Button button = new Button { Text = item.Text, Image = item.LargeImage ?? item.Image, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true };
                    RibbonButton ribbonButton = item;
                    button.Click += (s, e) => ribbonButton.PerformClick();
                    buttons.Controls.Add(button);
                }
                group.Controls.Add(buttons);
                panelsHost.Controls.Add(group);
            }
        }
    }

    public class RibbonTab
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ButtonMoreVisible { get; set; }
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Image SmallImage { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public event EventHandler Click;

        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}
