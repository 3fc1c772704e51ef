using System;

namespace Devices
{
    /// <summary>
    /// Reads the return code of a fiscal printer command, as Epsonfiscal.EjecutaComando builds it:
    /// "0" for success, otherwise four hex digits of the two code bytes ("0804" is 0x0804, 2052).
    /// </summary>
    public class FiscalHelper
    {
        public (int ErrorId, string Message) GetError(string code)
        {
            int errorId = Convert.ToInt32(code, 16);
            switch (errorId)
            {
                case 0:
                    return (0, string.Empty);
                case 2052:
                    return (errorId, "Cierre Z obligatorio.");
                default:
                    return (errorId, "La impresora fiscal devolvió el error " + code + ".");
            }
        }
    }
}
