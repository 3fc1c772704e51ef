/*
 * Drives a card payment terminal over a serial port. A public call stores amounts and an operation
 * code, and GuardarResultado picks the request frame for it. WriteReadPOS exchanges that frame
 * with the terminal, and GetTransaction or GetClosure sorts the reply fields into a result object.
 * Each finished operation is written as XML to a file in the application's base directory and to
 * XMLResponse, and the card and transaction details are copied into the public string fields.
 * Amounts, operation, host and reference are held in private fields between calls, so they must be
 * set before the exchange that reads them. Errors during an exchange are caught and left in
 * ResponseMessage; the bool results do not report them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Devices
{
    public class CardNet
    {
        /// <summary>
        /// Amounts in currency units. BuildFrame multiplies them by 100 when filling a frame, and
        /// GetTransaction copies them into the parsed transaction. The public entry points set
        /// MontoTotal equal to Monto without adding tax.
        /// </summary>
        decimal Monto;
        decimal Itbis;
        decimal OtrosImpuestos;
        decimal MontoTotal;
        /// <summary>
        /// Sent only in the deferred-sale frame. Sale and QueryCard set it only when more than one
        /// instalment is asked for, so otherwise it keeps its earlier value.
        /// </summary>
        decimal CantidadCuotas;
        /// <summary>
        /// Operation code used when the stored operation is dispatched (Sale, QueryCard,
        /// Form1_Shown). Refund, Closure and the button handlers pass their own code instead.
        /// </summary>
        CardNetHelper.OperacionArchivo Operacion;
        /// <summary>
        /// Caller's order identifier, echoed unchanged into every XML result.
        /// </summary>
        string IdentificadorAleatorio;
        int ModoAutomatico;
        /// <summary>
        /// Printed as three digits in the void frame (7 becomes "007"). Among the shown methods
        /// only Operation changes it.
        /// </summary>
        int NumeroReferencia;
        /// <summary>
        /// Written into the void frame as a number and set from HostCode by Refund. It is
        /// overwritten with the host found in each parsed sale, refund or VentaTPago reply, so a
        /// later void uses that host.
        /// </summary>
        CardNetHelper.Hosts Host;
        public string ComPortName;
        public string ComParity;
        public string ComStopBits;
        public int ComBaudRate;
        public int ComDataBit;
        public int ComReadWriteTimeout;
        /// <summary>
        /// When IsMultiMerchantEnabled is set, this ID is formatted into the MultiMerchant fragment
        /// that the closing-batch frame carries; otherwise the fragment is empty.
        /// </summary>
        public int MultiMerchantID;
        /// <summary>
        /// Read timeout for the first and every following exchange of the batch closure, used there
        /// in place of ComReadWriteTimeout.
        /// </summary>
        public int ClosureTimeout;
        public bool IsMultiMerchantEnabled;

        /// <summary>
        /// Result fields copied from the last parsed reply. GuardarResultado does not reset them,
        /// so after a failed or skipped operation they still hold values from an earlier one; only
        /// ResponseMessage and XMLResponse are cleared per call.
        /// </summary>
        public string Tipo_tarjeta;
        public string Numero_tarjeta;
        public string Numero_aleatorio;
        public string TransactionMode;
        public string ApplicationIdentifier;
        public string TransactionDatetime;
        public string AuthorizationNumber;
        public string TerminalID;
        public string ReferenceNumber;
        public string RetrievalReferenceNumber;
        public string TransactionID;
        public string ApplicationVersion;
        public string BatchNumber;
        public string NombrePropietario;
        public string HostName;
        public string Forma_Pago;
        public string MerchantID;
        /// <summary>
        /// Empty after a GuardarResultado call that raised no exception; otherwise holds the
        /// exception message.
        /// </summary>
        public string ResponseMessage;
        /// <summary>
        /// XML text of the last result, the same content that goes to the result file. It stays
        /// empty when the operation failed or stopped before building the document.
        /// </summary>
        public string XMLResponse;

        public CardNet(string portname, int baudrate, int databits, string parity, string stopbits, int readtimeout)
        {
            // Starts with the card-query operation and reference 1. ReferenceNumber and
            // TransactionID begin as "0" and every other result string as empty, so readers never
            // see null here.
            Operacion = CardNetHelper.OperacionArchivo.GuardarDatosTarjeta;
            IdentificadorAleatorio = "";
            NumeroReferencia = 1;
            ComPortName = portname;
            ComParity = parity;
            ComStopBits = stopbits;
            ComBaudRate = baudrate;
            ComDataBit = databits;
            ComReadWriteTimeout = readtimeout;
            this.Tipo_tarjeta = "";
            this.Numero_tarjeta = "";
            this.Numero_aleatorio = "";
            this.TransactionMode = "";
            this.ApplicationIdentifier = "";
            this.TransactionDatetime = "";
            this.AuthorizationNumber = "";
            this.TerminalID = "";
            this.ReferenceNumber = "0";
            this.RetrievalReferenceNumber = "";
            this.TransactionID = "0";
            this.ApplicationVersion = "";
            this.BatchNumber = "";
            this.NombrePropietario = "";
            this.HostName = "";
            this.Forma_Pago = "";
            this.MerchantID = "";
            this.ResponseMessage = "";
            this.XMLResponse = "";
        }

        /// <summary>
        /// Loads operation parameters from a positional array, skipping args[0]: 1 to 4 are
        /// amounts, 5 the operation code, 6 the identifier, 7 instalments, 8 the reference and 9
        /// the host. Nothing is sent to the terminal. Parsing stops at the first bad or missing
        /// value, so fields before it hold new values and later ones keep old values. The error
        /// text goes to ResponseMessage, and the result is true in every case.
        /// </summary>
        public bool Operation(string[] args)
        {
            try
            {
                // Convert.ToDecimal follows the current culture, so the decimal separator in args
                // must match it.
                this.Monto = Convert.ToDecimal(args[1]);
                this.Itbis = Convert.ToDecimal(args[2]);
                this.OtrosImpuestos = Convert.ToDecimal(args[3]);
                this.MontoTotal = Convert.ToDecimal(args[4]);
                // Integer casts to an enum do not check that the value is a named member, so any
                // number is accepted here and at the host below.
                this.Operacion = (CardNetHelper.OperacionArchivo)Convert.ToInt16(args[5]);
                this.IdentificadorAleatorio = args[6];
                this.CantidadCuotas = Convert.ToInt16(args[7]);
                this.NumeroReferencia = Convert.ToInt32(args[8]);
                this.Host = (CardNetHelper.Hosts)Convert.ToInt32(args[9]);
            }
            catch (Exception ex)
            {
                ResponseMessage = ex.Message;
            }

            return true;
        }

        /// <summary>
        /// Runs a sale for the given amounts. Each amount is rounded to two decimals by "F"
        /// formatting and parsed back, so 10.5 becomes 10.50; both steps use the current culture,
        /// so the round trip agrees. Other taxes are zeroed and the total equals the amount. A
        /// parse failure throws out of this method, but terminal and file errors are caught inside
        /// GuardarResultado, so true does not mean approval; check ResponseMessage and XMLResponse.
        /// </summary>
        public bool Sale(double SaleAmount, double Tax, string OrderID, int Installments)
        {
            this.Monto = decimal.Parse(SaleAmount.ToString("F"));
            this.Itbis = decimal.Parse(Tax.ToString("F"));
            this.OtrosImpuestos = 0;
            this.MontoTotal = Monto;
            // Stored in Operacion rather than only passed on, so a later Form1_Shown repeats the
            // same kind of request.
            this.Operacion = CardNetHelper.OperacionArchivo.GuardarDatosCobro;
            this.IdentificadorAleatorio = OrderID;
            // More than one instalment switches to the deferred-sale frame, which sends the count
            // in CantidadCuotas.
            if (Installments > 1)
            {
                this.Operacion = CardNetHelper.OperacionArchivo.VentaCuotas;
                this.CantidadCuotas = Installments;
            }

            GuardarResultado(this.Operacion);

            return true;
        }

        /// <summary>
        /// Sends a return for the given amounts. The stored Operacion is left unchanged because the
        /// refund code goes straight to GuardarResultado. HostCode must be a decimal integer, or
        /// int.Parse throws before anything is sent.
        /// </summary>
        public bool Refund(double RefundAmount, double Tax, string OrderID, string HostCode, string ReferenceNumber)
        {
            this.Monto = decimal.Parse(RefundAmount.ToString("F"));
            this.Itbis = decimal.Parse(Tax.ToString("F"));
            this.OtrosImpuestos = 0;
            this.MontoTotal = Monto;
            this.IdentificadorAleatorio = OrderID;
            this.Host = (CardNetHelper.Hosts)int.Parse(HostCode);

            GuardarResultado(CardNetHelper.OperacionArchivo.DevolucionTransaccion);

            return true;
        }

        /// <summary>
        /// Event-handler shaped entry that repeats whatever Operacion currently holds.
        /// GuardarResultado already catches its own exceptions, so this catch only receives
        /// anything thrown outside it.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            try
            {
                GuardarResultado(Operacion);
            }
            catch (Exception ex)
            {
                ResponseMessage = ex.Message;
            }
        }

        /// <summary>
        /// Sends one frame and returns the reply split on the FS character, opening a new port per
        /// call and disposing it on every exit. When readOnly is false it writes the frame with its
        /// LRC and expects a single ACK byte; any other byte leads to one more attempt. The reply
        /// is read byte by byte until ETX or EOT, acknowledged with ACK, and stripped of its first
        /// and last characters before splitting. Read and write timeouts surface as a plain
        /// Exception carrying the TimeoutPOS message.
        /// </summary>
        private string[] WriteReadPOS(string frame, int timeout, bool readOnly = false)
        {
            int retries = 0;
            // Parity and stop bits are fixed to None and One here. Port name, baud rate and data
            // bits come from the instance, and the read timeout comes from the timeout argument.
            var sp = new SerialPort
            {
                PortName = ComPortName,
                BaudRate = ComBaudRate,
                DataBits = ComDataBit,
                Parity = Parity.None,
                StopBits = StopBits.One,
                ReadTimeout = timeout
            };

            try
            {
                sp.Open();

                // At most two attempts. In readOnly mode the first pass skips the write and always
                // returns or throws, so only one read happens.
                while (retries < 2)
                {
                    retries++;
                    char response;

                    if (!readOnly)
                    {
                        var requestBuffer = FrameToBytes(frame);

                        try { sp.Write(requestBuffer, 0, requestBuffer.Length); } catch (TimeoutException EX) { throw new Exception(CardNetHelper.Messages.Warnings.TimeoutPOS(this.ComReadWriteTimeout), EX); }
                        try { response = Convert.ToChar(sp.ReadByte()); } catch (TimeoutException EX) { throw new Exception(CardNetHelper.Messages.Warnings.TimeoutPOS(this.ComReadWriteTimeout), EX); }

                        // Any byte other than ACK restarts the loop, which rebuilds and resends
                        // the whole frame.
                        if (response != CardNetHelper.ControlCharacters.ACK)
                            continue;
                    }

                    var stringBuilder = new StringBuilder();

                    try
                    {
                        do
                        {
                            // Each byte becomes the char with the same code. The loop ends after
                            // appending the ETX or EOT that closes the message, so that terminator
                            // is part of the buffer.
                            response = Convert.ToChar(sp.ReadByte());
                            stringBuilder.Append(response);
                        }
                        while (!response.Equals(CardNetHelper.ControlCharacters.ETX) && !response.Equals(CardNetHelper.ControlCharacters.EOT));
                    }
                    catch (TimeoutException EX) { throw new Exception(CardNetHelper.Messages.Warnings.TimeoutPOS(this.ComReadWriteTimeout), EX); }

                    // The acknowledgement is one character, so FrameToBytes sends it without an
                    // LRC.
                    var buffer = FrameToBytes(CardNetHelper.ControlCharacters.ACK.ToString());

                    try { sp.Write(buffer, 0, buffer.Length); } catch (TimeoutException EX) { throw new Exception(CardNetHelper.Messages.Warnings.TimeoutPOS(this.ComReadWriteTimeout), EX); }

                    // A one-character reply, such as a bare EOT during closure, is returned as is.
                    // A longer reply such as STX "10" FS "A" ETX loses its first and last
                    // characters, becomes "10" FS "A", and splits to ["10", "A"]. The second
                    // Remove reads Length after the first has run, so it removes the real last
                    // character.
                    return (
                        stringBuilder.Length.Equals(1)
                        ? stringBuilder.ToString()
                        : stringBuilder.Remove(0, 1).Remove(stringBuilder.Length - 1, 1).ToString()
                    ).Split(CardNetHelper.ControlCharacters.FS);
                }

                // Reached only when both attempts were answered with something other than ACK.
                throw new Exception(CardNetHelper.Messages.Warnings.NegativeAcknowledgement());
            }
            finally
            {
                sp?.Dispose();
            }
        }

        /// <summary>
        /// Fills the Retail template like the VentaNormal case of the overload below, except that
        /// the first placeholder receives 0 instead of STX.
        /// </summary>
        private string BuildFrame()
        {
            return string.Format(
                CardNetHelper.Frames.Retail,
                0,
                Monto * 100,
                Itbis * 100,
                OtrosImpuestos * 100,
                1,
                String.Empty
            );
        }

        /// <summary>
        /// Formats the request frame for a transaction type from the stored amounts. Amounts go in
        /// multiplied by 100, so a Monto of 12.50 is passed as 1250.00, and the template decides
        /// how it is printed. The void frame carries the host number and the padded
        /// NumeroReferencia instead of amounts. A type without a case gives an empty string, which
        /// FrameToBytes cannot send because GetLRC reads index 1.
        /// </summary>
        private string BuildFrame(CardNetHelper.TransactionTypes transactionType)
        {
            switch (transactionType)
            {
                case CardNetHelper.TransactionTypes.VentaNormal:
                    return string.Format(
                        CardNetHelper.Frames.Retail,
                        CardNetHelper.ControlCharacters.STX,
                        Monto * 100,
                        Itbis * 100,
                        OtrosImpuestos * 100,
                        1,
                        String.Empty
                    );

                case CardNetHelper.TransactionTypes.DevoluciónVentaNormal:
                    return string.Format(
                        CardNetHelper.Frames.Return,
                        CardNetHelper.ControlCharacters.STX,
                        Monto * 100,
                        Itbis * 100,
                        OtrosImpuestos * 100,
                        1,
                        String.Empty
                    );

                // Same arguments as the plain sale, plus the instalment count in an extra
                // placeholder before the trailing empty string.
                case CardNetHelper.TransactionTypes.VentaCuotas:
                    return string.Format(
                        CardNetHelper.Frames.RetailDeferred,
                        CardNetHelper.ControlCharacters.STX,
                        Monto * 100,
                        Itbis * 100,
                        OtrosImpuestos * 100,
                        1,
                        this.CantidadCuotas,
                        String.Empty
                    );

                case CardNetHelper.TransactionTypes.VentaPuntos:
                    return string.Format(
                        CardNetHelper.Frames.RetailLoyalty,
                        CardNetHelper.ControlCharacters.STX,
                        Monto * 100,
                        Itbis * 100,
                        OtrosImpuestos * 100,
                        1,
                        String.Empty
                    );

                case CardNetHelper.TransactionTypes.VentaTPago:
                    return string.Format(
                        CardNetHelper.Frames.RetailTPago,
                        CardNetHelper.ControlCharacters.STX,
                        Monto * 100,
                        Itbis * 100,
                        OtrosImpuestos * 100,
                        1,
                        String.Empty
                    );

                case CardNetHelper.TransactionTypes.AnulaciónVentaNormal:
                    return string.Format(
                        CardNetHelper.Frames.RetailAbort,
                        CardNetHelper.ControlCharacters.STX,
                        (int)Host,
                        String.Empty,
                        NumeroReferencia.ToString("000")
                    );

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Encodes the frame as ASCII and appends an LRC byte. One-character frames such as the ACK
        /// are sent bare. Characters outside ASCII are encoded as '?'.
        /// </summary>
        private byte[] FrameToBytes(string frame)
        {
            var buffer = new ASCIIEncoding().GetBytes(frame);

            if (frame.Length == 1)
                return buffer;
            else
            {
                var newBuffer = new byte[buffer.Length + 1];

                buffer.CopyTo(newBuffer, 0);

                newBuffer[newBuffer.Length - 1] = GetLRC(buffer);

                return newBuffer;
            }
        }

        /// <summary>
        /// XOR of every byte from index 1 to the end, leaving out the first byte. For the bytes 02
        /// 41 42 the result is 41 XOR 42 = 03. It needs at least two bytes, or data[1] throws.
        /// </summary>
        private static byte GetLRC(IReadOnlyList<byte> data)
        {
            var lrc = data[1];

            for (var i = 2; i <= data.Count - 1; i++)
                lrc = (byte)(lrc ^ data[i]);

            return lrc;
        }

        /// <summary>
        /// Runs one terminal operation and records it. It chooses the frame for vOp, exchanges it,
        /// parses the reply, writes the XML result to a file in the base directory and to
        /// XMLResponse, and copies the details into the public fields. Any exception ends the
        /// operation with its message in ResponseMessage; this includes WarningException from
        /// GetTransaction and file errors. An operation code without a case does nothing and leaves
        /// both outputs empty.
        /// </summary>
        private void GuardarResultado(CardNetHelper.OperacionArchivo vOp)
        {
            string url = AppDomain.CurrentDomain.BaseDirectory;
            string frame = "";
            string[] fields;
            // The outcome of this operation alone is read from these two.
            ResponseMessage = "";
            XMLResponse = "";

            try
            {
                switch (vOp)
                {
                    case CardNetHelper.OperacionArchivo.GuardarDatosTarjeta:
                        {
                            // Card query, sales, refunds and VentaTPago all overwrite the same
                            // CardNet_Tarjeta.xml, so the file holds only the latest of them.
                            url = url + "\\CardNet_Tarjeta.xml";
                            // The reply to this first card-consultation exchange is discarded;
                            // only the second exchange's reply is parsed.
                            WriteReadPOS(CardNetHelper.Frames.CardConsultation, this.ComReadWriteTimeout);
                            var transaction = GetTransaction(WriteReadPOS(CardNetHelper.Frames.CardConsultation, this.ComReadWriteTimeout));
                            if (transaction == null)
                                return;

                            XDocument respXml =
                            new XDocument(new XComment("Respuesta de la aplicacion CardNetExe"),
                                     new XElement("Root", new XElement("TipoTarjeta", transaction.CardProduct),
                                                          new XElement("NumeroTarjeta", transaction.AccountNumber),
                                                          new XElement("IdentificadorAleatorio", IdentificadorAleatorio),
                                                          new XElement("NombrePropietario", transaction.CardHolderName)));
                            // Only card-level fields are refreshed here; the transaction fields
                            // keep their earlier values.
                            this.Tipo_tarjeta = transaction.CardProduct.ToString();
                            this.Numero_tarjeta = transaction.AccountNumber;
                            this.Numero_aleatorio = IdentificadorAleatorio;
                            this.NombrePropietario = transaction.CardHolderName;
                            File.WriteAllText(url, respXml.ToString());

                            XMLResponse = respXml.ToString();
                            break;
                        }
                    case CardNetHelper.OperacionArchivo.GuardarDatosCobro:
                    case CardNetHelper.OperacionArchivo.VentaCuotas:
                    case CardNetHelper.OperacionArchivo.VentaPuntos:
                        {
                            url = url + "\\CardNet_Tarjeta.xml";

                            // Maps the file operation to the transaction type for BuildFrame. Each
                            // of the three case labels above sets a type, so Empty is never passed
                            // on from here.
                            CardNetHelper.TransactionTypes transactionType = CardNetHelper.TransactionTypes.Empty;

                            if (vOp == CardNetHelper.OperacionArchivo.GuardarDatosCobro)
                            {
                                transactionType = CardNetHelper.TransactionTypes.VentaNormal;
                            }
                            else if (vOp == CardNetHelper.OperacionArchivo.VentaCuotas)
                            {
                                transactionType = CardNetHelper.TransactionTypes.VentaCuotas;
                            }
                            else if (vOp == CardNetHelper.OperacionArchivo.VentaPuntos)
                            {
                                transactionType = CardNetHelper.TransactionTypes.VentaPuntos;
                            }

                            frame = BuildFrame(transactionType);

                            var transaction = GetTransaction(WriteReadPOS(frame, this.ComReadWriteTimeout));
                            if (transaction == null)
                                return;

                            // The FormaPago element holds the numeric transaction type, while
                            // Forma_Pago below gets its name.
                            XDocument respXml = new XDocument(
                                     new XComment("Respuesta de la aplicacion CardNetExe"),
                                     new XElement("Root", new XElement("TipoTarjeta", transaction.CardProduct),
                                          new XElement("NumeroTarjeta", transaction.AccountNumber),
                                          new XElement("IdentificadorAleatorio", IdentificadorAleatorio),
                                          new XElement("TransactionMode", transaction.TransactionMode),
                                          new XElement("ApplicationIdentifier", transaction.ApplicationIdentifier),
                                          new XElement("TransactionDatetime", transaction.TransactionDateTime),
                                          new XElement("AuthorizationNumber", transaction.AuthorizationNumber),
                                          new XElement("TerminalID", transaction.TerminalID),
                                          new XElement("ReferenceNumber", transaction.ReferenceNumber),
                                          new XElement("RetrievalReferenceNumber", transaction.RetrievalReferenceNumber),
                                          new XElement("TransactionID", transaction.TransactionID),
                                          new XElement("ApplicationVersion", transaction.ApplicationVersion),
                                          new XElement("BatchNumber", transaction.BatchNumber),
                                          new XElement("NombrePropietario", transaction.CardHolderName),
                                          new XElement("Host", (Int32)transaction.Host),
                                          new XElement("FormaPago", (Int32)transactionType),
                                          new XElement("MerchantID", transaction.MerchantID)
                                     )
                            );
                            this.Tipo_tarjeta = transaction.CardProduct.ToString();
                            this.Numero_tarjeta = transaction.AccountNumber;
                            this.Numero_aleatorio = IdentificadorAleatorio;
                            this.TransactionMode = transaction.TransactionMode;
                            this.ApplicationIdentifier = transaction.ApplicationIdentifier;
                            this.TransactionDatetime = transaction.TransactionDateTime.ToString();
                            this.AuthorizationNumber = transaction.AuthorizationNumber;
                            this.TerminalID = transaction.TerminalID.ToString();
                            this.ReferenceNumber = transaction.ReferenceNumber.ToString();
                            this.RetrievalReferenceNumber = transaction.RetrievalReferenceNumber.ToString();
                            this.TransactionID = transaction.TransactionID;
                            this.ApplicationVersion = transaction.ApplicationVersion;
                            this.BatchNumber = transaction.BatchNumber.ToString();
                            this.NombrePropietario = transaction.CardHolderName;
                            this.Host = transaction.Host;
                            this.Forma_Pago = transactionType.ToString();
                            this.MerchantID = transaction.MerchantID.ToString();
                            File.WriteAllText(url, respXml.ToString());

                            XMLResponse = respXml.ToString();
                            break;
                        }

                    case CardNetHelper.OperacionArchivo.EjecutarCierre:
                        {
                            url = url + "\\CardNet_Cierre.xml";

                            // With multi-merchant off, the closing frame is formatted with an
                            // empty fragment.
                            string multiMerchant = this.IsMultiMerchantEnabled
                                ? string.Format(CardNetHelper.Frames.MultiMerchant, this.MultiMerchantID)
                                : string.Empty;

                            frame = string.Format(CardNetHelper.Frames.ClosingBatch, multiMerchant);

                            // Uses ClosureTimeout for this and every following read of the
                            // closure.
                            fields = WriteReadPOS(frame, ClosureTimeout);

                            XDocument respXml =
                            new XDocument(
                                new XElement("Cierres"));

                            // The comment and identifier go inside the Cierres root, unlike the
                            // other result files where the comment comes before Root.
                            respXml.Root.Add(new XComment("Respuesta de la aplicacion CardNetExe"));
                            respXml.Root.Add(new XElement("IdentificadorAleatorio", IdentificadorAleatorio));

                            //Cuando no hay registro (CardNet devuelve "10")
                            if (fields[0] == "10")
                            {
                                respXml.Root.Add(new XElement("Resultado", "10"));
                                respXml.Root.Add(new XElement("Cantidad_Registros", 1));

                                // Save writes an XML declaration that ToString omits, so the file
                                // and XMLResponse differ by that line.
                                respXml.Save(url);

                                XMLResponse = respXml.ToString();
                                return;
                            }

                            // Adds one Registro element per closure message, numbered from 0
                            // (Registro0, Registro1 and so on). After each message the next one is
                            // only read and acknowledged, without resending the frame. The loop
                            // ends only on a reply that is a bare EOT, or when a read times out
                            // and throws. For example, two messages followed by EOT give
                            // Registro0, Registro1 and Cantidad_Registros 2.
                            for (int count = 0; ; )
                            {
                                var closure = GetClosure(fields);
                                respXml.Root.Add(
                                    new XElement("Registro" + count.ToString().Trim(), new XElement("ID", closure.ID),
                                   new XElement("Resultado", closure.Result),
                                   new XElement("Host", closure.Host),
                                   new XElement("MerchantID", closure.MerchantID),
                                   new XElement("TerminalID", closure.TerminalID),
                                   new XElement("BatchNumber", closure.BatchNumber),
                                   new XElement("BatchDateTime", closure.BatchDateTime),
                                   new XElement("ReturnsQuantity", closure.ReturnsQuantity),
                                   new XElement("ReturnsAmount", closure.ReturnsAmount),
                                   new XElement("ReturnsTax", closure.ReturnsTax),
                                   new XElement("PurchasesQuantity", closure.PurchasesQuantity),
                                   new XElement("PurchasesAmount", closure.PurchasesAmount),
                                   new XElement("PurchasesTax", closure.PurchasesTax),
                                   new XElement("OtherTax", closure.OtherTax)
                                ));
                                count++;
                                fields = WriteReadPOS(frame, ClosureTimeout, true);
                                string str = fields[0];
                                char endtag = CardNetHelper.ControlCharacters.EOT;
                                if (str == endtag.ToString())
                                {
                                    respXml.Root.Add(new XElement("Cantidad_Registros", count));
                                    respXml.Save(url);
                                    this.XMLResponse = respXml.ToString();
                                    break;
                                }
                            }
                            break;
                        }
                    case CardNetHelper.OperacionArchivo.DevolucionTransaccion:
                        {
                            url = url + "\\CardNet_Tarjeta.xml";
                            // Uses the Return frame, which takes the same amount arguments as a
                            // plain sale.
                            frame = BuildFrame(CardNetHelper.TransactionTypes.DevoluciónVentaNormal);

                            var transaction = GetTransaction(WriteReadPOS(frame, this.ComReadWriteTimeout));

                            // Without an eight-digit terminal ID after the account field, the
                            // refund result is dropped: no file is written, and XMLResponse and
                            // ResponseMessage stay empty.
                            if (transaction == null)
                                return;
                            else if (transaction.TerminalID == 0)
                                return;

                            XDocument respXml =
                            new XDocument(new XComment("Respuesta de la aplicacion CardNetExe"),
                             new XElement("Root", new XElement("TipoTarjeta", transaction.CardProduct),
                                   new XElement("NumeroTarjeta", transaction.AccountNumber),
                                   new XElement("IdentificadorAleatorio", IdentificadorAleatorio),
                                   new XElement("TransactionMode", transaction.TransactionMode),
                                   new XElement("ApplicationIdentifier", transaction.ApplicationIdentifier),
                                   new XElement("TransactionDatetime", transaction.TransactionDateTime),
                                   new XElement("AuthorizationNumber", transaction.AuthorizationNumber),
                                   new XElement("TerminalID", transaction.TerminalID),
                                   new XElement("ReferenceNumber", transaction.ReferenceNumber),
                                   new XElement("RetrievalReferenceNumber", transaction.RetrievalReferenceNumber),
                                   new XElement("TransactionID", transaction.TransactionID),
                                   new XElement("ApplicationVersion", transaction.ApplicationVersion),
                                   new XElement("BatchNumber", transaction.BatchNumber),
                                   new XElement("NombrePropietario", transaction.CardHolderName),
                                   new XElement("Host", (Int32)transaction.Host),
                                   new XElement("MerchantID", transaction.MerchantID)
                             )
                             );

                            this.Tipo_tarjeta = transaction.CardProduct.ToString();
                            this.Numero_tarjeta = transaction.AccountNumber;
                            this.Numero_aleatorio = IdentificadorAleatorio;
                            this.TransactionMode = transaction.TransactionMode;
                            this.ApplicationIdentifier = transaction.ApplicationIdentifier;
                            this.TransactionDatetime = transaction.TransactionDateTime.ToString();
                            this.AuthorizationNumber = transaction.AuthorizationNumber;
                            this.TerminalID = transaction.TerminalID.ToString();
                            this.ReferenceNumber = transaction.ReferenceNumber.ToString();
                            this.RetrievalReferenceNumber = transaction.RetrievalReferenceNumber.ToString();
                            this.TransactionID = transaction.TransactionID;
                            this.ApplicationVersion = transaction.ApplicationVersion;
                            this.BatchNumber = transaction.BatchNumber.ToString();
                            this.NombrePropietario = transaction.CardHolderName;
                            this.Host = transaction.Host;
                            // Forma_Pago records Empty for refunds, and this XML has no FormaPago
                            // element.
                            this.Forma_Pago = CardNetHelper.TransactionTypes.Empty.ToString();
                            this.MerchantID = transaction.MerchantID.ToString();
                            File.WriteAllText(url, respXml.ToString());

                            XMLResponse = respXml.ToString();
                            break;
                        }
                    case CardNetHelper.OperacionArchivo.AnularTransaccion:
                        {

                            url = url + "\\CardNet_AnularVenta.xml";

                            frame = BuildFrame(CardNetHelper.TransactionTypes.AnulaciónVentaNormal);

                            // Only the first reply field is kept, as Respuesta. A void leaves the
                            // public result fields untouched.
                            var voidTransaction = WriteReadPOS(frame, this.ComReadWriteTimeout);
                            string r = voidTransaction[0];

                            XDocument respXml =
                            new XDocument(new XComment("Respuesta de la aplicacion CardNetExe"),
                                 new XElement("Root", new XElement("IdentificadorAleatorio", IdentificadorAleatorio), new XElement("Respuesta", r))
                            );
                            File.WriteAllText(url, respXml.ToString());
                            XMLResponse = respXml.ToString();
                            break;
                        }
                    case CardNetHelper.OperacionArchivo.VentaTPago:
                        {
                            url = url + "\\CardNet_Tarjeta.xml";
                            frame = BuildFrame(CardNetHelper.TransactionTypes.VentaTPago);

                            var transaction = GetTransaction(WriteReadPOS(frame, this.ComReadWriteTimeout));

                            // As with refunds, a reply without a terminal ID after the account
                            // writes nothing and leaves both outputs empty.
                            if (transaction == null)
                                return;
                            else if (transaction.TerminalID == 0)
                                return;

                            XDocument respXml =
                            new XDocument(new XComment("Respuesta de la aplicacion CardNetExe"),
                                     new XElement("Root", new XElement("TipoTarjeta", transaction.CardProduct),
                                           new XElement("NumeroTarjeta", transaction.AccountNumber),
                                           new XElement("IdentificadorAleatorio", IdentificadorAleatorio),
                                           new XElement("TransactionMode", transaction.TransactionMode),
                                           new XElement("ApplicationIdentifier", transaction.ApplicationIdentifier),
                                           new XElement("TransactionDatetime", transaction.TransactionDateTime),
                                           new XElement("AuthorizationNumber", transaction.AuthorizationNumber),
                                           new XElement("TerminalID", transaction.TerminalID),
                                           new XElement("ReferenceNumber", transaction.ReferenceNumber),
                                           new XElement("RetrievalReferenceNumber", transaction.RetrievalReferenceNumber),
                                           new XElement("TransactionID", transaction.TransactionID),
                                           new XElement("ApplicationVersion", transaction.ApplicationVersion),
                                           new XElement("BatchNumber", transaction.BatchNumber),
                                           new XElement("NombrePropietario", transaction.CardHolderName),
                                           new XElement("Host", (Int32)transaction.Host),
                                           new XElement("MerchantID", transaction.MerchantID)
                                     )
                            );

                            this.Tipo_tarjeta = transaction.CardProduct.ToString();
                            this.Numero_tarjeta = transaction.AccountNumber;
                            this.Numero_aleatorio = IdentificadorAleatorio;
                            this.TransactionMode = transaction.TransactionMode;
                            this.ApplicationIdentifier = transaction.ApplicationIdentifier;
                            this.TransactionDatetime = transaction.TransactionDateTime.ToString();
                            this.AuthorizationNumber = transaction.AuthorizationNumber;
                            this.TerminalID = transaction.TerminalID.ToString();
                            this.ReferenceNumber = transaction.ReferenceNumber.ToString();
                            this.RetrievalReferenceNumber = transaction.RetrievalReferenceNumber.ToString();
                            this.TransactionID = transaction.TransactionID;
                            this.ApplicationVersion = transaction.ApplicationVersion;
                            this.BatchNumber = transaction.BatchNumber.ToString();
                            this.NombrePropietario = transaction.CardHolderName;
                            this.Host = transaction.Host;
                            // VentaTPago also records Empty in Forma_Pago and has no FormaPago
                            // element.
                            this.Forma_Pago = CardNetHelper.TransactionTypes.Empty.ToString();
                            this.MerchantID = transaction.MerchantID.ToString();
                            File.WriteAllText(url, respXml.ToString());

                            XMLResponse = respXml.ToString();
                            break;
                        }
                }                
            }
            catch (Exception ex)
            {
                ResponseMessage = ex.Message;
            }
        }

        /// <summary>
        /// Classifies reply fields by shape rather than position. Each field runs down the else-if
        /// chain and is claimed by the first branch whose pattern matches and whose slot is still
        /// unset. Order therefore matters: among fields of the same shape, the first goes to the
        /// earlier slot. A field that no branch accepts is ignored. Every call returns a new
        /// object, never null.
        /// </summary>
        private CardNetHelper.Transaction GetTransaction(IReadOnlyCollection<string> fields)
        {
            CardNetHelper.Transaction transaction = new CardNetHelper.Transaction();
            bool foundAccount = false;
            int fieldsCount = 0;

            foreach (var field in fields)
            {
                fieldsCount++;

                // The amounts come from the instance, not the reply, and are copied again on every
                // pass.
                transaction.TransactionAmount = Monto;
                transaction.TransactionITBIS = Itbis;
                transaction.TransactionOtherTaxes = OtrosImpuestos;
                transaction.TransactionTotal = MontoTotal;
                transaction.InvoiceNumber = 0;

                // A reply made of the single field "40" or "99" throws WarningException, which
                // GuardarResultado turns into ResponseMessage.
                if (field == "40" && fields.Count == 1)
                {
                    throw new WarningException("CardNet: Operación inválida");
                }
                else if (field == "99" && fields.Count == 1)
                {
                    throw new WarningException("CardNet: Transacción no Progresó");
                }
                else if ((int)transaction.Host == 0 &&
                    Regex.IsMatch(field, @"^\d{2}$") &&
                    Enum.TryParse<CardNetHelper.Hosts>(field, true, out CardNetHelper.Hosts host))
                {
                    // Any two-digit field lands here while Host is 0. Enum.TryParse also accepts
                    // numbers that are not named members, so "57" becomes host 57. A field "00"
                    // sets 0 and leaves the slot open for the next two-digit field.
                    transaction.Host = host;
                }
                else if ((int)transaction.CardProduct == 0 &&
                    Regex.IsMatch(field, @"^([A-Za-z]|\s){2,8}$") &&
                    Enum.TryParse<CardNetHelper.CardProducts>(field, true, out CardNetHelper.CardProducts cardProduct))
                {
                    // Two to eight letters or spaces that name a CardProducts member, ignoring
                    // case. Other words fall through to the later branches.
                    transaction.CardProduct = cardProduct;
                }
                else if (string.IsNullOrWhiteSpace(transaction.TransactionMode)
                    && Regex.IsMatch(field, @"^(D|C|F|A|B|T)@(5|6)"))
                {
                    // One of D, C, F, A, B or T, then @, then 5 or 6, with anything after. The
                    // first such field wins.
                    transaction.TransactionMode = field;
                }
                else if (!foundAccount &&
                    fieldsCount == 4 &&
                    ((Regex.IsMatch(field, @"^\d{6}\*{6}\d{4}$") ||
                        Regex.IsMatch(field, @"^\d{6}[A-Z]{6}\d{4}$") ||
                        (Regex.IsMatch(field, @"^\d{6}\*{5}\d{4} $") && field.Length == 16))
                        || (Regex.IsMatch(field, @"^\d{8}$") && field.Length == 8)))
                {
                    // Only the fourth field can be the account. It must be a masked 16-character
                    // number (six digits, six asterisks or capitals, four digits; or six digits,
                    // five asterisks, four digits and a space) or eight digits. continue skips the
                    // rest of the chain, and foundAccount opens the terminal-ID branch below.
                    transaction.AccountNumber = field;
                    foundAccount = true;
                    continue;
                }
                else if (transaction.BatchNumber == 0 &&
                    Regex.IsMatch(field, @"^\d{3}$") &&
                    Int16.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out short batchNumber))
                {
                    // The first three-digit field becomes the batch and the second becomes the
                    // reference. A batch of "000" parses as 0, so the next three-digit field is
                    // taken as the batch again.
                    transaction.BatchNumber = batchNumber;
                }
                else if (transaction.ReferenceNumber == 0 &&
                    Regex.IsMatch(field, @"^\d{3}$") &&
                    Int16.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out short referenceNumber))
                {
                    transaction.ReferenceNumber = referenceNumber;
                }
                else if (transaction.TransactionDateTime == DateTime.MinValue &&
                    Regex.IsMatch(field, @"^\d{6}$") &&
                    DateTime.TryParseExact(
                        field,
                        "ddMMyy",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.None,
                        out DateTime date))
                {
                    // The first six-digit field that is a valid ddMMyy date becomes the date, so
                    // "150324" gives 15 March 2024. A six-digit field that is not a valid date,
                    // such as "123456" with month 34, drops to the time branch.
                    transaction.TransactionDateTime = date;
                }
                else if (transaction.TransactionDateTime.TimeOfDay.Ticks == 0 &&
                    Regex.IsMatch(field, @"^\d{6}$") &&
                    TimeSpan.TryParseExact(
                        field,
                        "hhmmss",
                        CultureInfo.InvariantCulture,
                        TimeSpanStyles.None,
                        out TimeSpan time))
                {
                    // A later six-digit field is read as hhmmss and added while the time of day is
                    // still midnight, so "143005" adds 14:30:05. If a time arrives before any
                    // date, it is taken as the date when it forms a valid one ("101010" is 10 Oct
                    // 2010). Otherwise it is added to DateTime.MinValue, and then no date can be
                    // set later.
                    transaction.TransactionDateTime = transaction.TransactionDateTime.AddTicks(time.Ticks);
                }
                else if (string.IsNullOrWhiteSpace(transaction.CardHolderName) &&
                    Regex.IsMatch(field, @"^(\w|\/|\s){26}$"))
                {
                    // Exactly 26 word characters, slashes or spaces; the trailing padding is
                    // trimmed.
                    transaction.CardHolderName = field.TrimEnd();
                }
                else if (
                    string.IsNullOrWhiteSpace(transaction.AuthorizationNumber) &&
                    Regex.IsMatch(field, @"^\w{6}$"))
                {
                    // Any six word characters, digits included. A six-digit field becomes the
                    // authorization number when it is neither a valid date nor a valid time (such
                    // as "999999"), or when it arrives after both are set.
                    transaction.AuthorizationNumber = field;
                }
                else if (foundAccount &&
                    transaction.TerminalID == 0 &&
                    Regex.IsMatch(field, @"^\d{8}$") &&
                    Int32.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out Int32 terminalID))
                {
                    // Eight digits after the account field. An eight-digit field in fourth
                    // position was already taken as the account.
                    transaction.TerminalID = terminalID;
                }
                else if (transaction.RetrievalReferenceNumber == 0 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Int64.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out Int64 retrievalReferenceNumber))
                {
                    // Twelve digits, parsed as a 64-bit number.
                    transaction.RetrievalReferenceNumber = retrievalReferenceNumber;
                }
                else if (
                    Regex.IsMatch($"{field.TrimEnd()}", @"^\d{3}3(46|49|50)\d{9}$") &&
                    Int32.TryParse(field.Substring(3, 9), NumberStyles.None, CultureInfo.InvariantCulture, out Int32 merchantID))
                {
                    // Fifteen digits after trimming, whose fourth digit is 3 followed by 46, 49 or
                    // 50. Nine characters from index 3 of the raw field are parsed, so
                    // "000349123456789" yields 349123456. There is no unset check, so a later
                    // matching field replaces an earlier one.
                    transaction.MerchantID = merchantID;
                }
                else if (string.IsNullOrWhiteSpace(transaction.LoyaltyDeferredNumber) &&
                    Regex.IsMatch(field, @"^(Q|PU|CU)\d{2}$"))
                {
                    // Q, PU or CU followed by two digits.
                    transaction.LoyaltyDeferredNumber = field.TrimEnd();
                }
                else if (string.IsNullOrWhiteSpace(transaction.TransactionID) &&
                    Regex.IsMatch(field, @"^(\w|\s){15}$"))
                {
                    // Fields of word characters and spaces go by exact length: 15 to
                    // TransactionID, 16 to ApplicationIdentifier and 64 to Reserved, each trimmed.
                    transaction.TransactionID = field.TrimEnd();
                }
                else if (string.IsNullOrWhiteSpace(transaction.ApplicationIdentifier) &&
                    Regex.IsMatch(field, @"^(\w|\s){16}$"))
                {
                    transaction.ApplicationIdentifier = field.TrimEnd();
                }
                else if (string.IsNullOrWhiteSpace(transaction.Reserved) &&
                    Regex.IsMatch(field, @"^(\w|\s){64}$"))
                {
                    transaction.Reserved = field.TrimEnd();
                }
                else if (transaction.Signature == null &&
                    Regex.IsMatch(field.TrimEnd(), @"^(\w|\s){41}$"))
                {
                    // Matched on the trimmed text (41 characters) but stored as the ASCII bytes of
                    // the untrimmed field.
                    transaction.Signature = Encoding.ASCII.GetBytes(field);
                }
                else if (Regex.IsMatch(field, @"^.{35}$"))
                {
                    // Any 35-character field not claimed earlier. There is no unset check, so the
                    // last one wins.
                    transaction.ApplicationVersion = field.TrimEnd();
                }
            }

            return transaction;
        }

        /// <summary>
        /// Applies the same shape-based sorting to one closure message. Numeric slots count as
        /// unset while they hold -1, so unlike GetTransaction a field of "000" fills its slot.
        /// Three-digit fields go in order to batch, returns quantity and purchases quantity.
        /// Twelve-digit fields go in order to returns amount, returns tax, purchases amount,
        /// purchases tax and other tax.
        /// </summary>
        private static CardNetHelper.Closure GetClosure(IReadOnlyCollection<string> fields)
        {
            if (fields == null)
                throw new ArgumentNullException(nameof(fields));

            var closure = new CardNetHelper.Closure();

            foreach (var field in fields)
            {
                if (string.IsNullOrWhiteSpace(closure.Result) &&
                    Regex.IsMatch(field, @"^\d{2}$"))
                {
                    closure.Result = field;
                }
                else if (string.IsNullOrWhiteSpace(closure.Host) &&
                    Regex.IsMatch(field, @"^.{8}$"))
                {
                    // Host takes the first eight-character field of any content, and this check
                    // runs before the terminal-ID check. So the first eight-digit field goes to
                    // Host if none came earlier, and the next one goes to TerminalID.
                    closure.Host = field;
                }
                else if (
                    closure.MerchantID == 0 &&
                    Regex.IsMatch($"{field.TrimEnd()}", @"^\d{3}3(46|49|50)\d{9}$") &&
                    Int32.TryParse(field.Substring(3, 9), NumberStyles.None, CultureInfo.InvariantCulture, out Int32 merchantID))
                {
                    closure.MerchantID = merchantID;
                }
                else if (
                    closure.TerminalID == 0 &&
                    Regex.IsMatch(field, @"^\d{8}$") &&
                    Int32.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out Int32 terminalID))
                {
                    closure.TerminalID = terminalID;
                }
                else if (closure.BatchNumber == -1 &&
                    Regex.IsMatch(field, @"^\d{3}$") &&
                    Int16.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out Int16 batchNumber))
                {
                    closure.BatchNumber = batchNumber;
                }
                else if (closure.BatchDateTime == DateTime.MinValue &&
                    Regex.IsMatch(field, @"^\d{6}$") &&
                    DateTime.TryParseExact(field, "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
                {
                    closure.BatchDateTime = date;
                }
                else if (closure.BatchDateTime.TimeOfDay.Ticks == 0 &&
                    Regex.IsMatch(field, @"^\d{6}$") &&
                    TimeSpan.TryParseExact(field, "hhmmss", CultureInfo.InvariantCulture, TimeSpanStyles.None, out TimeSpan time))
                {
                    closure.BatchDateTime = closure.BatchDateTime.AddTicks(time.Ticks);
                }
                else if (closure.ReturnsQuantity == -1 &&
                    Regex.IsMatch(field, @"^\d{3}$") &&
                    Int16.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out short returnsQuantity))
                {
                    closure.ReturnsQuantity = returnsQuantity;
                }
                else if (closure.ReturnsAmount == -1 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Decimal.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out decimal returnsAmount))
                {
                    // Twelve-digit amounts are in hundredths, so "000000012550" becomes 125.50.
                    closure.ReturnsAmount = (returnsAmount / 100);
                }
                else if (closure.ReturnsTax == -1 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Decimal.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out decimal returnsTax))
                {
                    closure.ReturnsTax = (returnsTax / 100);
                }
                else if (closure.PurchasesQuantity == -1 &&
                    Regex.IsMatch(field, @"^\d{3}$") &&
                    Int16.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out short purchasesQuantity))
                {
                    closure.PurchasesQuantity = purchasesQuantity;
                }
                else if (closure.PurchasesAmount == -1 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Decimal.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out decimal purchasesAmount))
                {
                    closure.PurchasesAmount = (purchasesAmount / 100);
                }
                else if (closure.PurchasesTax == -1 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Decimal.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out decimal purchasesTax))
                {
                    closure.PurchasesTax = (purchasesTax / 100);
                }
                else if (closure.OtherTax == -1 &&
                    Regex.IsMatch(field, @"^\d{12}$") &&
                    Decimal.TryParse(field, NumberStyles.None, CultureInfo.InvariantCulture, out decimal otherTax))
                {
                    closure.OtherTax = (otherTax / 100);
                }
            }

            return closure;
        }

        /// <summary>
        /// Runs the batch closure. Results go to CardNet_Cierre.xml, XMLResponse and
        /// ResponseMessage, and the return value is true.
        /// </summary>
        public bool Closure()
        {
            try
            {
                GuardarResultado(CardNetHelper.OperacionArchivo.EjecutarCierre);
            }
            catch (Exception ex)
            {
                ResponseMessage = ex.Message;
            }
            return true;
        }

        /// <summary>
        /// Event-handler shaped trigger for the void, using whatever host and reference are stored.
        /// </summary>
        private void btnAnularVenta_Click(object sender, EventArgs e)
        {
            GuardarResultado(CardNetHelper.OperacionArchivo.AnularTransaccion);
        }

        /// <summary>
        /// Event-handler shaped trigger for VentaTPago, using the stored amounts.
        /// </summary>
        private void btnTPago_Click(object sender, EventArgs e)
        {
            GuardarResultado(CardNetHelper.OperacionArchivo.VentaTPago);
        }

        /// <summary>
        /// Event-handler shaped trigger for VentaPuntos, using the stored amounts.
        /// </summary>
        private void btnLealtad_Click(object sender, EventArgs e)
        {
            GuardarResultado(CardNetHelper.OperacionArchivo.VentaPuntos);
        }

        /// <summary>
        /// Performs the same sale exchange as Sale (GuardarDatosCobro, or VentaCuotas for more than
        /// one instalment), not the card-consultation frame. Unlike Sale, it clears the identifier,
        /// resets ReferenceNumber to "0" and sets Host to Undefined before sending. Host is then
        /// replaced by the host in the reply if one is parsed.
        /// </summary>
        public bool QueryCard(double SaleAmount, double Tax, int Installments)
        {
            this.Monto = decimal.Parse(SaleAmount.ToString("F"));
            this.Itbis = decimal.Parse(Tax.ToString("F"));
            this.OtrosImpuestos = 0;
            this.MontoTotal = Monto;
            this.Operacion = CardNetHelper.OperacionArchivo.GuardarDatosCobro;
            this.ReferenceNumber = "0";
            this.IdentificadorAleatorio = "";
            this.Host = CardNetHelper.Hosts.Undefined;

            if (Installments > 1)
            {
                this.Operacion = CardNetHelper.OperacionArchivo.VentaCuotas;
                this.CantidadCuotas = Installments;
            }

            GuardarResultado(this.Operacion);

            return true;
        }
    }
}
