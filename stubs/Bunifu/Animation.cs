// Stand-in for Bunifu's animator (BunifuAnimatorNS): the Animation settings object that the
// DorneRo designers fill in and hand to BunifuTransition.DefaultAnimation.
using System.Drawing;
using System.Windows.Forms;

namespace BunifuAnimatorNS
{
    public class Animation
    {
        public bool AnimateOnlyDifferences { get; set; }

        public PointF BlindCoeff { get; set; }

        public float LeafCoeff { get; set; }

        public float MaxTime { get; set; }

        public float MinTime { get; set; }

        public PointF MosaicCoeff { get; set; }

        public PointF MosaicShift { get; set; }

        public int MosaicSize { get; set; }

        public Padding Padding { get; set; }

        public float RotateCoeff { get; set; }

        public float RotateLimit { get; set; }

        public PointF ScaleCoeff { get; set; }

        public PointF SlideCoeff { get; set; }

        public float TimeCoeff { get; set; }

        public float TransparencyCoeff { get; set; }
    }
}
