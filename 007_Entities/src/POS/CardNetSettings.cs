/*
 * Holds one register's terminal options as plain settable properties. PortName, DataBits, Parity,
 * StopBits and BaudRate describe the serial port. The two timeouts bound the waits, and the
 * multi-merchant pair says whether a merchant id applies and which one.
 */
namespace Entities.POS
{
    /// <summary>
    /// Serial-port CardNet terminal settings of a register (vtas.configuracion_cardnet).
    /// </summary>
    public class CardNetSettings
    {
        public string CompanyCode { get; set; }
        public string CashboxCode { get; set; }
        public string PortName { get; set; }
        public decimal Itbis { get; set; }
        public int DataBits { get; set; }
        public string Parity { get; set; }
        /// <summary>
        /// Parity and StopBits are kept as text, not as port enums.
        /// </summary>
        public string StopBits { get; set; }
        public int BaudRate { get; set; }
        public int ReadWriteTimeout { get; set; }
        public int ClosureTimeout { get; set; }
        public int MultiMerchantId { get; set; }
        public bool IsMultiMerchantEnabled { get; set; }
        public string FtpDirectory { get; set; }
    }
}
