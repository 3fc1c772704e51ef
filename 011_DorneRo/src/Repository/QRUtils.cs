/*
 * Builds 200×200 QR code bitmaps with ZXing and turns any bitmap into PNG bytes. The two methods
 * are independent, so a generated code can be passed straight to BitmapToByteArray.
 */
using ZXing;
using ZXing.Common;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace DorneRo.Repository
{
    public class QRUtils
    {
        public static Bitmap GenerateQRCode(string content)
        {
            var options = new EncodingOptions()
            {
                Width = 200,
                Height = 200,
                Margin = 1
            };

            var qr_writer = new BarcodeWriter
            {
                Format = BarcodeFormat.QR_CODE,
                Options = options
            };

            return qr_writer.Write(content);
        }

        public static byte[] BitmapToByteArray(Bitmap bitmap)
        {
            using (var ms = new MemoryStream())
            {
                // Save the Bitmap to the MemoryStream in PNG format
                bitmap.Save(ms, ImageFormat.Png);
                // ToArray returns every written byte whatever the stream position is, and the
                // caller still owns the bitmap.
                return ms.ToArray();
            }
        }
    }
}
