/*
 * Holds, under one outer class, the constants, record types, enums and text builders for framed
 * messages exchanged with a POS terminal and for showing their results. Frames supplies composite
 * format strings that wrap a command code between the STX and ETX characters of ControlCharacters
 * and split fields with FS. Transaction and Closure carry transaction and batch-closing data typed
 * by the Hosts, CardProducts and TransactionTypes enums. Utilities maps those enum values and
 * received control characters to display text, partly drawn from Messages. Every member is a
 * constant, a static member or a plain property holder, so nothing here keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Devices
{
    public class CardNetHelper
    {
        public static class Settings
        {
            /// <summary>
            /// Two digits each for day, month and year, with no separators.
            /// </summary>
            public const string DateFormat = "ddMMyy";
            /// <summary>
            /// XPath format string whose {0} is replaced by a setting name to select that setting's
            /// value node in the applicationSettings section of an XML configuration file.
            /// </summary>
            public const string Node = "/configuration/applicationSettings/ECR.UI.Properties.Settings/setting[@name = '{0}']/value";
            public const string Webpage = "https://www.cardnet.com.do/";
            public const string ApplicationFullName = "ECRti";
            /// <summary>
            /// Defined as ApplicationFullName itself, so no version text is appended.
            /// </summary>
            public const string ApplicationFullNameWithVersion = ApplicationFullName;
            public const string ApplicationShortName = "ECRti";
            /// <summary>
            /// The trailing space is part of the constant.
            /// </summary>
            public const string QuickPayment = "Q00 ";
            /// <summary>
            /// Together with MinimumBatchNumber this bounds batch numbers to 1 through 999.
            /// </summary>
            public const short MaxiumBatchNumber = 999;
            public const short MinimumBatchNumber = 1;
            public const byte MaximumNumberOfRetransmissions = 2;
            public const string ReportParameterSignature = "Signature";
            public const string SortableDateFormat = "yyyy-MM-dd";
            public const int MessageTimeOut = 10000;
            public const int ProcessingRefreshRate = 100;
            /// <summary>
            /// Custom TimeSpan format with quoted literal separators; a span of one minute and 2.5
            /// seconds formats as "00:01:02.500".
            /// </summary>
            public const string TimeSpanFormatMilliseconds = "hh':'mm':'ss'.'fff";
        }

        public static class Filters
        {
            /// <summary>
            /// In each filter, {0} is the search text repeated inside every LIKE pattern and {1}
            /// onward are column names; string.Format(Articles, "ab", "Code", "Name") gives "Code
            /// LIKE '%ab%' OR Name LIKE '%ab%'".
            /// </summary>
            public static string Articles = "{1} LIKE '%{0}%' OR {2} LIKE '%{0}%'";
            public static string Clousure = "{1} LIKE '%{0}%'";
            public static string Transactions = "{1} LIKE '%{0}%' OR {2} LIKE '%{0}%' OR {3} LIKE '%{0}%'";
        }

        public class Closure
        {
            public int ID { get; set; }
            public string Result { get; set; }
            public string Host { get; set; }
            public int MerchantID { get; set; }
            public int TerminalID { get; set; }
            /// <summary>
            /// Counts and amounts start at -1 and the date at DateTime.MinValue rather than zero,
            /// so a field never assigned can be told apart from a real zero.
            /// </summary>
            public short BatchNumber { get; set; } = -1;
            public DateTime BatchDateTime { get; set; } = DateTime.MinValue;
            public int ReturnsQuantity { get; set; } = -1;
            public decimal ReturnsAmount { get; set; } = -1;
            public decimal ReturnsTax { get; set; } = -1;
            public int PurchasesQuantity { get; set; } = -1;
            public decimal PurchasesAmount { get; set; } = -1;
            public decimal PurchasesTax { get; set; } = -1;
            public decimal OtherTax { get; set; } = -1;
            public ICollection<Transaction> Transactions { get; set; }
        }

        public class Transaction
        {
            public int ID { get; set; }
            public TransactionTypes TransactionType { get; set; }
            public Hosts Host { get; set; }
            public CardProducts CardProduct { get; set; }
            public string TransactionMode { get; set; }
            public string AccountNumber { get; set; }
            public short BatchNumber { get; set; }
            public string AuthorizationNumber { get; set; }
            public string CardHolderName { get; set; }
            public int TerminalID { get; set; }
            public short ReferenceNumber { get; set; }
            public long RetrievalReferenceNumber { get; set; }
            public int MerchantID { get; set; }
            public string LoyaltyDeferredNumber { get; set; }
            public string TransactionID { get; set; }
            public string ApplicationIdentifier { get; set; }
            public string Reserved { get; set; }
            public byte[] Signature { get; set; }
            public byte TransactionTipQuantity { get; set; }
            public decimal TransactionTipAmount { get; set; }
            public decimal TransactionAmount { get; set; }
            public decimal TransactionITBIS { get; set; }
            public decimal TransactionOtherTaxes { get; set; }
            public decimal TransactionFee { get; set; }
            public decimal TransactionTotal { get; set; }
            public int Folio { get; set; }
            public int InvoiceNumber { get; set; }
            public byte MultiMerchantID { get; set; }
            public byte MultiAcquirerID { get; set; }
            public string ApplicationVersion { get; set; }
            public string ServiceProvider { get; set; }
            public bool IsCancellation { get; set; }
            /// <summary>
            /// DateTime.MinValue here and in the two dates below is the default when no date has
            /// been set.
            /// </summary>
            public DateTime TransactionDateTime { get; set; } = DateTime.MinValue;
            public DateTime CheckInDate { get; set; } = DateTime.MinValue;
            public DateTime CheckOutDate { get; set; } = DateTime.MinValue;
        }

        public enum MessageType
        {
            Success,
            Information,
            Warning,
            Error,
            Confirmation,
            Processing
        }

        /// <summary>
        /// Numbering starts at 1, so the default value 0 is not a named member.
        /// </summary>
        public enum OperacionArchivo : int
        {
            GuardarDatosTarjeta = 1,
            GuardarDatosCobro = 2,
            EjecutarCierre = 3,
            DevolucionTransaccion = 4,
            VentaCuotas = 5,
            AnularTransaccion = 6,
            VentaTPago = 7,
            VentaPuntos = 8
        }

        /// <summary>
        /// Members carry explicit numbers that are not contiguous (6 to 12, then 20), so a cast
        /// from an integer outside these gives an unnamed value, which GetHostValue reports as
        /// "OTROS".
        /// </summary>
        public enum Hosts
        {
            Undefined = 0,
            Credit = 6,
            Debit = 7,
            Amex = 8,
            Privada = 9,
            Peaje = 10,
            Tpago = 11,
            Other = 12,
            Others = 20
        }

        public enum CardProducts
        {
            VISA = 0,
            MC = 1,
            ATH = 2,
            AMEX = 3
        }

        /// <summary>
        /// No explicit values are given, so Empty is 0 and is what an unassigned TransactionTypes
        /// field holds.
        /// </summary>
        public enum TransactionTypes
        {
            Empty,
            VentaNormal,
            VentaCuotas,
            VentaPuntos,
            VentaTPago,
            VentaRecargaPeaje,
            VentaBanReservasMás,
            AnulaciónVentaNormal,
            DevoluciónVentaNormal,
            CheckIn,
            ReCheckIn,
            CheckOutCrédito,
            CheckOutAMEX,
            Propina,
            Cierre,
            QuasiCash,
            NotShow,
            RoomDeposit,
            AnulaciónCheckIn,
            AnulaciónCheckOut
        }

        public static class ControlCharacters
        {
            public const char STX = (char)0x02;
            public const char EOT = (char)0x04;
            public const char ETX = (char)0x03;
            public const char FS = (char)0x1C;
            public const char ACK = (char)0x06;
            /// <summary>
            /// SuccessfulCancellation and SuccessfulBatch share "00", and TransactionNotProgress
            /// and ClousureMerchantID share "99", so the meaning of a code depends on which reply
            /// is being read.
            /// </summary>
            public const string SuccessfulTip = "05";
            public const string SuccessfulCancellation = "00";
            public const string InvalidOperation = "40";
            public const string DuplicateBatch = "02";
            public const string FailBatch = "01";
            public const string EmptyBatch = "10";
            public const string SuccessfulBatch = "00";
            public const string EMBSales = "C@5";
            public const string TransactionNotProgress = "99";
            public const string ClousureMerchantID = "99";
        }

        public static class Currencies
        {
            public static class DOP
            {
                /// <summary>
                /// 214 and 840 are the ISO 4217 numeric codes for the Dominican peso and the US
                /// dollar.
                /// </summary>
                public const int ID = 214;
                public const string Description = "Pesos Dominicanos";
            }

            public static class USD
            {
                public const int ID = 840;
                public const string Description = "Dólares Americanos";
            }
        }

        public static class Messages
        {
            public static class Question
            {
                public static string CancelTransaction() => "¿Está seguro que desea anular esta transacción?";
            }

            public static class Information
            {
                /// <summary>
                /// The N0 format shows the count with no decimals and with culture-dependent digit
                /// grouping, so 1234 appears as "1,234" under an English culture.
                /// </summary>
                public static string GroupBoxHotel(int quantity) => $"Días ({quantity:N0})";
                public static string GroupBoxArticles(int quantity) => $"Artículos ({quantity:N0})";
                public static string GroupBoxTransacciones(int quantity) => $"Transacciones ({quantity:N0})";
                public static string GroupBoxClosure(int quantity) => $"Cierres ({quantity:N0})";
                public static string MessageReceivedCorrectly() => "Acknowledgement";
                public static string MessageReceivedIncorrectly() => "Negative Acknowledgement";
                public static string Frame() => "Trama";
                public static string Answer() => "Respuesta";
                public static string EndOfTransmission() => "Fin de la Transmisión";
                /// <summary>
                /// Starts from the retail or hotel mode label and appends a line break plus the
                /// multi-merchant or multi-acquirer ID when the matching flag is set; with neither
                /// flag set, only the mode label is returned.
                /// </summary>
                public static string Mode(bool isRetail, bool isMultiMerchantEnabled, int multiMerchantID, bool isMultiAcquirerEnabled, int multiAcquirerID)
                {
                    string value = string.Empty;

                    if (isMultiMerchantEnabled)
                    {
                        value = $"\r\nMulti Merchant Activo - ID: {multiMerchantID}";
                    }

                    if (isMultiAcquirerEnabled)
                    {
                        value = $"\r\nMulti Acquirer Activo - ID: {multiAcquirerID}";
                    }

                    return (isRetail ? "Modo Ventas al por Menor" : "Modo Hotel / Rent a Car") + value;
                }
            }

            public static class Warnings
            {
                /// <summary>
                /// The caller's comments are added after ". " only when they contain non-whitespace
                /// text; otherwise the base sentence stands alone.
                /// </summary>
                public static string UnsuccessfulTip(string comments) => "No se pudo realizar el Ajuste de Transacción" + (string.IsNullOrWhiteSpace(comments) ? string.Empty : ". " + comments);
                /// <summary>
                /// The timeout is taken in milliseconds and divided by 1000 with integer division,
                /// so 10000 shows as 10 seconds and 1500 as 1.
                /// </summary>
                public static string TimeoutPOS(int timeout) => $"Ha caducado el tiempo de espera (timeout) de {timeout / 1000:N0} segundos al POS. Revise la comunicación a éste o incremente el tiempo de espera en Configuraciones";
                public static string NegativeAcknowledgement() => "Revise la comunicación con el POS";
                public static string DirectoryNotFound(string path) => "Directorio: \"" + path + "\" no existe. Para cambiar de directorio ir a Configuración > Ruta Firma FTP";
                public static string FileNotFound(string fileName, string path) => "Archivo de Firma: \"" + fileName + "\" no existe en la ruta: \"" + path + "\"";
                public static string MissingFTPDirectory => "Configuración Ruta Firma FTP está en blanco. Para configurarla ir a Configuración > Ruta Firma FTP";
            }
        }

        public static class Frames
        {
            /// <summary>
            /// Fragment of FS plus a two-digit ID; an ID of 3 renders as FS followed by "03".
            /// </summary>
            public static string MultiMerchant => "\u001C{0:00}";
            public static string MultiAcquirer => "\u001C{0:00}";
            /// <summary>
            /// Unlike the format-string properties below, this builds a finished frame directly: an
            /// acquirer ID of 5 gives STX, "SV05", ETX.
            /// </summary>
            public static string Services(int acquirerID) => $"\u0002SV{acquirerID:00}\u0003";
            /// <summary>
            /// Each frame is STX, a four-character command code, then fields in order; {1} to {3}
            /// pad to twelve digits and {4} to six. The last hole sits just before ETX with no
            /// separator, so any text placed there must carry its own separator, as the
            /// MultiMerchant and MultiAcquirer fragments do. Zero-padding formats never truncate,
            /// so a value longer than its width keeps all its digits and lengthens the frame.
            /// </summary>
            public static string Retail => "\u0002CN00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            public static string Return => "\u0002CN03{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            public static string RetailLoyalty => "\u0002PU00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            /// <summary>
            /// Same layout as Retail except for an extra two-digit field {5}, which moves the
            /// trailing hole to {6}.
            /// </summary>
            public static string RetailDeferred => "\u0002CU00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}\u001C{5:00}{6}\u0003";
            public static string RetailTPago => "\u0002TP00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            public static string Peaje => "\u0002PA00{0}\u001C{1:000000000000}\u001C{2:000000}{3}\u0003";
            public static string BRMas => "\u0002BR00{0}\u001C{1:000000000000}\u001C{2:000000}{3}\u0003";
            /// <summary>
            /// Eight-digit field {1} and six-digit fields {2}, {3} and {7} differ from the retail
            /// layout; the trailing hole is {8}.
            /// </summary>
            public static string CheckIn => "\u0002CH00{0}\u001C{1:00000000}\u001C{2:000000}\u001C{3:000000}\u001C{4:000000000000}\u001C{5:000000000000}\u001C{6:000000000000}\u001C{7:000000}{8}\u0003";
            public static string CheckOut => "\u0002CH01{0}\u001C{1:00000000}\u001C{2:000000000000}{3}\u0003";
            public static string CheckOutAMEX => "\u0002CH05{0}\u001C{1:000000}\u001C{2:000000000000}{3}\u0003";
            public static string CheckReCheckIn => "\u0002IC00{0}\u001C{1:00000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000000000}{5}\u0003";
            public static string QuasiCash => "\u0002QC00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            public static string NotShown => "\u0002NS00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            public static string RoomDeposit => "\u0002RD00{0}\u001C{1:000000000000}\u001C{2:000000000000}\u001C{3:000000000000}\u001C{4:000000}{5}\u0003";
            /// <summary>
            /// Shorter layout with a two-digit field {1} and a three-digit field {2}; a 7 in {2}
            /// renders as "007".
            /// </summary>
            public static string RetailAbort => "\u0002CN02{0}\u001C{1:00}\u001C{2:000}{3}\u0003";
            public static string CheckInAbort => "\u0002CH02{0}\u001C{1:00}\u001C{2:00000000}\u001C{3:000}{4}\u0003";
            public static string Tip => "\u0002AV00{0}\u001C{1:00}\u001C{2:000}\u001C{3:000000000000}{4}\u0003";
            /// <summary>
            /// Carries only the {0} hole after the command code, with no FS-separated fields.
            /// </summary>
            public static string ClosingBatch => "\u0002CN01{0}\u0003";
            /// <summary>
            /// Has no holes, so it can be sent as it stands without formatting.
            /// </summary>
            public static string CardConsultation => "\u0002CS00\u0003";
        }

        public static class Colors
        {
            /// <summary>
            /// Each property builds its Color value on every read; Color is a struct, so callers
            /// get independent copies.
            /// </summary>
            public static Color DefaultForeground => Color.FromArgb(45, 45, 45);
            public static Color DefaultBackground => Color.WhiteSmoke;
            public static Color StatusStripForeground => Color.FromArgb(45, 45, 45);
            public static Color StatusStripBackground => Color.Khaki;
        }

        public static class Utilities
        {
            /// <summary>
            /// Empty, Propina, Cierre, AnulaciónCheckOut and any unnamed value fall to the default
            /// and return an empty string.
            /// </summary>
            public static string GetTransactionTypeValue(TransactionTypes transactionType)
            {
                switch (transactionType)
                {
                    case TransactionTypes.AnulaciónCheckIn: return "ANULACION CHECK IN";
                    case TransactionTypes.VentaNormal: return "VENTA";
                    case TransactionTypes.VentaCuotas: return "VENTA PLAZOS";
                    case TransactionTypes.VentaPuntos: return "VENTA LEALTAD";
                    case TransactionTypes.VentaTPago: return "TPAGO";
                    case TransactionTypes.VentaRecargaPeaje: return "PEAJE";
                    case TransactionTypes.VentaBanReservasMás: return "BANRESERVAS";
                    case TransactionTypes.AnulaciónVentaNormal: return "ANULACION VENTA";
                    case TransactionTypes.DevoluciónVentaNormal: return "DEVOLUCION";
                    case TransactionTypes.CheckIn: return "CHECK IN";
                    case TransactionTypes.ReCheckIn: return "RECHECKIN";
                    // Both check-out kinds share the label "CHECK OUT", so the label alone cannot
                    // tell them apart.
                    case TransactionTypes.CheckOutCrédito:
                    case TransactionTypes.CheckOutAMEX: return "CHECK OUT";
                    case TransactionTypes.QuasiCash: return "QUASI CASH";
                    case TransactionTypes.NotShow: return "NOT SHOW";
                    case TransactionTypes.RoomDeposit: return "ROOM DEPOSIT";
                    default: return string.Empty;
                }
            }
            /// <summary>
            /// Undefined, Other, Others and any unnamed numeric value all map to "OTROS".
            /// </summary>
            public static string GetHostValue(Hosts host)
            {
                switch (host)
                {
                    case Hosts.Credit: return "CREDITO";
                    case Hosts.Debit: return "DEBITO";
                    case Hosts.Amex: return "AMEX";
                    case Hosts.Privada: return "PRIVADA";
                    case Hosts.Peaje: return "PEAJE";
                    case Hosts.Tpago: return "TPAGO";
                    default: return "OTROS";
                }
            }

            /// <summary>
            /// Maps a received control character to its label from Messages.Information: ACK to the
            /// acknowledgement text, ETX to the answer text and EOT to end of transmission. Any
            /// other character, including STX and FS, returns an empty string.
            /// </summary>
            public static string GetRequestType(char value)
            {
                switch (value)
                {
                    case ControlCharacters.ACK: return CardNetHelper.Messages.Information.MessageReceivedCorrectly();
                    case ControlCharacters.ETX: return CardNetHelper.Messages.Information.Answer();
                    case ControlCharacters.EOT: return CardNetHelper.Messages.Information.EndOfTransmission();
                    default: return string.Empty;
                }
            }
        }
    }
}
