/*
 * Chooses font sizes for buttons, labels and grid text from a screen width and height. The
 * constructor sets every size to a base value, then overwrites all of them from the first branch
 * that matches. Only the first branch accepts a range; each of the others matches exact
 * resolutions. Any other size keeps the base values.
 */
using System.Drawing;

namespace Entities
{
    public class ResponsiveUtils
    {
        /// <summary>
        /// Keeps the width in X and the height in Y, as given to the constructor.
        /// </summary>
        public Point resolucion;

        //resizeSetting
        public int buttonTextSize;
        public int summaryButtonTextSize;
        public int labelTextSize;
        public int summaryLabelTextSize;
        public int gridHeaderTextSize;
        public int gridCellTextSize;

        /// <summary>
        /// The sizes are fixed in this constructor. A later change of resolucion does not recompute
        /// them.
        /// </summary>
        public ResponsiveUtils(int width, int height)
        {
            resolucion = new Point(width, height);

            // These base values apply whenever no branch matches. For example, 1366 by 768 matches
            // none of the exact sizes and keeps button text at 8.
            buttonTextSize = 8;
            summaryButtonTextSize = 10;
            labelTextSize = 8;
            summaryLabelTextSize = 8;
            gridHeaderTextSize = 8;
            gridCellTextSize = 8;

            //1920 x 997 o mayor = 12
            if (resolucion.X >= 1920 && resolucion.Y >= 997)
            {
                buttonTextSize = 12;
                summaryButtonTextSize = 14;
                labelTextSize = 10;
                summaryLabelTextSize = 16;
                gridHeaderTextSize = 12;
                gridCellTextSize = 12;
            }

            //1600 x 900 OR 1600 x 1200 = 11
            else if ((resolucion.X == 1600) && (resolucion.Y == 900) || (resolucion.X == 1600) && (resolucion.Y == 1200))
            {
                buttonTextSize = 11;
                summaryButtonTextSize = 14;
                labelTextSize = 11;
                summaryLabelTextSize = 16;
                gridHeaderTextSize = 11;
                gridCellTextSize = 11;
            }
            //1360 x 1024 OR 1360 x 768 = 10
            else if ((resolucion.X == 1360) && (resolucion.Y == 1024) || (resolucion.X == 1360) && (resolucion.Y == 768))
            {
                buttonTextSize = 10;
                summaryButtonTextSize = 12;
                labelTextSize = 10;
                summaryLabelTextSize = 12;
                gridHeaderTextSize = 9;
                gridCellTextSize = 9;
            }

            //1280 x 1024 OR 1280 x 960 OR 1280 x 800 OR 1280 x 768 OR 1280 x 720 = 9
            else if ((resolucion.X == 1280) && (resolucion.Y == 1024) || (resolucion.X == 1280) && (resolucion.Y == 960) || (resolucion.X == 1280) && (resolucion.Y == 800) || (resolucion.X == 1280) && (resolucion.Y == 768) || (resolucion.X == 1280) && (resolucion.Y == 720))
            {
                buttonTextSize = 9;
                summaryButtonTextSize = 10;
                labelTextSize = 8;
                summaryLabelTextSize = 10;
                gridHeaderTextSize = 8;
                gridCellTextSize = 8;
            }
            //1152 x 864 = 9
            else if ((resolucion.X == 1152) && (resolucion.Y == 864))
            {
                buttonTextSize = 9;
                summaryButtonTextSize = 10;
                labelTextSize = 8;
                summaryLabelTextSize = 10;
                gridHeaderTextSize = 8;
                gridCellTextSize = 8;
            }

            //1024 x 768 = 8
            else if ((resolucion.X == 1024) && (resolucion.Y == 768))
            {
                buttonTextSize = 8;
                summaryButtonTextSize = 10;
                labelTextSize = 8;
                summaryLabelTextSize = 10;
                gridHeaderTextSize = 8;
                gridCellTextSize = 8;
            }
            //800 x 600 = 6
            else if ((resolucion.X == 800) && (resolucion.Y == 600))
            {
                buttonTextSize = 6;
                summaryButtonTextSize = 8;
                labelTextSize = 6;
                summaryLabelTextSize = 8;
                gridHeaderTextSize = 6;
                gridCellTextSize = 6;
            }
        }
    }
}
