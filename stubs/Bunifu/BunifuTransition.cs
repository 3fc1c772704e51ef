// Stand-in for Bunifu's animator (BunifuAnimatorNS): BunifuTransition shows controls without
// the animation, keeping the settings and decorations the DorneRo designers give it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BunifuAnimatorNS
{
    public enum AnimationType
    {
        HorizBlind
    }

    public enum DecorationType
    {
        None
    }

    public class BunifuTransition : Component
    {
        private readonly Dictionary<Control, DecorationType> decorations = new Dictionary<Control, DecorationType>();

        public BunifuTransition(IContainer container)
        {
            container.Add(this);
        }

        public AnimationType AnimationType { get; set; }

        public Cursor Cursor { get; set; }

        public Animation DefaultAnimation { get; set; }

        public int Interval { get; set; }

        public int MaxAnimationTime { get; set; }

        public void SetDecoration(Control control, DecorationType decoration)
        {
            decorations[control] = decoration;
        }

        /// <summary>Shows the control and returns once it is shown.</summary>
        public void ShowSync(Control control, bool parallel = false)
        {
            control.Visible = true;
            control.Update();
        }
    }
}
