/*
 * Runs one request–reply exchange with a card terminal over a serial port, and formats receipts
 * from the parsed reply. Send writes the request's prepared byte frame and waits for a one-byte
 * answer. It then polls up to 120 seconds for the reply, acknowledges it, and hands its bytes as
 * hex strings to Utilities.SerializeHexResponse before padding the amount text from the request.
 * Failures inside the exchange come back as an error BaseResponse from GenerateErrorResponse
 * instead of as exceptions. GenerateVoucher lays a parsed response out as a full or compact
 * receipt about 40 columns wide, and the full layout centers lines with JustifyText.
 */
using QUABERIX.Ingenico4.Requests;
using QUABERIX.Ingenico4.Responses;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Text;

namespace QUABERIX.Ingenico4
{
    /// <summary>
    /// Keeps only the validated port name and log directory; each Send opens and disposes its own
    /// SerialPort, so nothing is shared between calls.
    /// </summary>
    public class Client
    {
        public string COMPort { set; get; }
        public string LogFilePath { set; get; }
        public Client(string Port, string LogPath)
        {
            // Array.Find yields the matching name or null, and the equality check compares that
            // result with Port; a name absent from SerialPort.GetPortNames() raises
            // ArgumentException.
            if (String.Equals(Array.Find(SerialPort.GetPortNames(), element => element == Port), Port) != true)
                throw new ArgumentException("COM port does not exists in this system");
            COMPort = Port;

            if (String.IsNullOrWhiteSpace(LogPath) || !Directory.Exists(LogPath))
                throw new ArgumentException("Logs path is empty or does not exists");
            LogFilePath = LogPath;
        }

        /// <summary>
        /// Returns the parsed reply, or an error response from GenerateErrorResponse when anything
        /// inside the try throws; exceptions from parsing after the try reach the caller.
        /// </summary>
        public BaseResponse Send(BaseRequest request)
        {
            // Opened at 115200 baud, no parity, 8 data bits and one stop bit; the using block
            // disposes it on every exit, including the early returns in the catch blocks.
            using (SerialPort Ingenico = new SerialPort(COMPort, 115200, Parity.None, 8, StopBits.One))
            {
                // ReadByte below waits at most 1000 ms for the first reply byte and otherwise
                // throws TimeoutException, which the first catch turns into an error response.
                Ingenico.ReadTimeout = 1000;
                Ingenico.RtsEnable = true;
                Ingenico.DtrEnable = true;
                Utilities.Logger(LogFilePath, this.GetType().Name, $"NEW TRANSACTION => TransactionType: {request.GetType().Name}, JSON Request: {request.ToJSON()}");
                byte[] _ack = { 6 };
                byte responseAck;
                Stopwatch stopwatch = new Stopwatch();
                // Holds one uppercase two-digit hex string per received byte; SerializeHexResponse
                // parses this list and removes its header entries in place.
                List<string> HexResponse = new List<string>();
                BaseResponse baseResponse;
                try
                {
                    if (!Ingenico.IsOpen)
                    {
                        Ingenico.Open();
                        Ingenico.DiscardInBuffer();
                        Ingenico.DiscardOutBuffer();
                        Ingenico.WriteTimeout = 2000;
                        Utilities.Logger(LogFilePath, this.GetType().Name, "Sending request to terminal");
                        Ingenico.Write(request.ByteRequest, 0, request.ByteRequest.Length);
                        responseAck = (byte)Ingenico.ReadByte();
                        Utilities.Logger(LogFilePath, this.GetType().Name, $"ACK received from terminal: {responseAck}");
                        if (responseAck != 0)
                        {
                            stopwatch.Start();
                            // Polls once a second; the loop ends through the break after a read or
                            // by passing 120 seconds, which the check below turns into a
                            // TimeoutException.
                            while (stopwatch.Elapsed <= TimeSpan.FromSeconds(120))
                            {
                                Console.WriteLine(stopwatch.Elapsed);
                                // More than 10 waiting bytes count as a reply. The one-second
                                // sleep lets the rest of the frame arrive, and only what is
                                // buffered when BytesToRead is sampled afterwards gets read.
                                if (Ingenico.BytesToRead > 10)
                                {
                                    Utilities.Logger(LogFilePath, this.GetType().Name, $"Time elapsed Waiting for Response: " + stopwatch.Elapsed.ToString());
                                    stopwatch.Stop();
                                    Thread.Sleep(1000);
                                    int bytesReceived = Ingenico.BytesToRead;
                                    Utilities.Logger(LogFilePath, this.GetType().Name, $"Received Response Length: {bytesReceived}");
                                    byte[] byteResponse = new byte[bytesReceived];
                                    Ingenico.Read(byteResponse, 0, bytesReceived);
                                    // The ACK goes out only after the whole buffered reply has
                                    // been read, and the port is closed straight after.
                                    Ingenico.Write(_ack, 0, 1);
                                    Ingenico.Close();
                                    foreach (byte bt in byteResponse)
                                    {
                                        // X2 keeps leading zeros, so byte 0x0A becomes "0A" and
                                        // the parser can join entries into tags of even length.
                                        HexResponse.Add(bt.ToString("X2"));
                                    }
                                    Utilities.LogHexMessage(LogFilePath, this.GetType().Name, HexResponse, "Hex Response Message");
                                    break;
                                }
                                else
                                {
                                    Utilities.Logger(LogFilePath, this.GetType().Name, "Waiting for data...." + Math.Round(stopwatch.Elapsed.TotalSeconds));
                                }
                                Thread.Sleep(1000);
                            }
                            if (stopwatch.Elapsed > TimeSpan.FromSeconds(120))
                            {
                                stopwatch.Stop();
                                throw new TimeoutException("The terminal did not respond any data in 60 seconds");
                            }
                        }
                        else
                        {
                            Utilities.Logger(LogFilePath, this.GetType().Name, $"Did not receive ACK from terminal");
                            Ingenico.Close();
                            throw new IOException("Did not receive ACK from terminal");
                        }
                        // This line is reached only on the ACK path, after a reply has been
                        // read.
                        Utilities.Logger(LogFilePath, this.GetType().Name, $"{Ingenico.PortName} => ACK Sent and port closed");
                    }
                    else
                    {
                        Utilities.Logger(LogFilePath, this.GetType().Name, $"IOException: Port is already open");
                        Ingenico.Close();
                    }
                }
                catch (TimeoutException ex)
                {
                    // This prefix starts HostResponse and tells a timeout apart from the general
                    // case below.
                    string moreInfo = "Timeout waiting for response => ";
                    Utilities.Logger(LogFilePath, this.GetType().Name, $"{moreInfo}{ex.Message}");
                    Ingenico.Close();
                    return GenerateErrorResponse(ex, moreInfo);
                }
                catch (Exception ex)
                {
                    string moreInfo = "General Exception => ";
                    Utilities.Logger(LogFilePath, this.GetType().Name, $"{moreInfo}{ex.Message}");
                    Ingenico.Close();
                    return GenerateErrorResponse(ex, moreInfo);
                }
                baseResponse = Utilities.SerializeHexResponse(HexResponse);
                // The request's Amount overrides the parsed Amount and BaseAmount when it needs
                // padding: 25 becomes "25.00" and 12.5 becomes "12.50". With two decimals, as in
                // 12.34, neither branch runs and the parsed values stay. The padded text contains
                // '.', so the setters store it unchanged.
                if ((Convert.ToString(request.Amount).IndexOf(".")) == -1)
                {
                    baseResponse.BaseAmount = 
                    baseResponse.Amount = $"{request.Amount}.00";
                }
                else if ((request.Amount.ToString().Length - request.Amount.ToString().IndexOf(".")) == 2)
                {
                    baseResponse.BaseAmount = 
                    baseResponse.Amount = $"{request.Amount}0";
                }
                Utilities.Logger(LogFilePath, this.GetType().Name, $"JSON Response: {baseResponse.ToJSON()}");
                return baseResponse;
            }
        }

        /// <summary>
        /// Fills only TransactionOverallStatus, with "01", and HostResponse; every other property
        /// keeps the empty string from the BaseResponse constructor.
        /// </summary>
        public BaseResponse GenerateErrorResponse(Exception ex, string moreInfo)
        {
            BaseResponse baseResponse = new BaseResponse();
            baseResponse.TransactionOverallStatus = "01";
            baseResponse.HostResponse = $"{moreInfo}{ex.Message}";
            return baseResponse;
        }

        /// <summary>
        /// The full layout needs Date, Time and MaskedPAN of at least six characters, or Substring
        /// throws ArgumentOutOfRangeException, so the empty fields of an error response cannot be
        /// printed this way. The compact layout also needs a non-empty BIN.
        /// </summary>
        public string GenerateVoucher(BaseResponse ResponseObj, string RequestType, string MerchantName, string MerchantDescription, bool isCompact = false)
        {
            StringBuilder sVoucher = new StringBuilder();
            if (!isCompact)
            {
                sVoucher.AppendLine(JustifyText($"{MerchantName}", 40));
                sVoucher.AppendLine(JustifyText($"{MerchantDescription}", 40));
                sVoucher.AppendLine();
                // Date and Time are each cut into three two-character pairs, so Time "153045"
                // prints as 15:30:45.
                sVoucher.AppendLine($"FECHA : {ResponseObj.Date.Substring(0, 2)}-{ResponseObj.Date.Substring(2, 2)}-{ResponseObj.Date.Substring(4, 2)} {ResponseObj.Time.Substring(0, 2)}:{ResponseObj.Time.Substring(2, 2)}:{ResponseObj.Time.Substring(4, 2)}");
                sVoucher.AppendLine($"NO TRANSACCION : {ResponseObj.InvoiceNumber}");
                sVoucher.AppendLine();
                sVoucher.AppendLine(JustifyText("REGISTRO DE LA TRANSACCION", 40));
                sVoucher.AppendLine();
                sVoucher.AppendLine($"NO. TERMINAL: {ResponseObj.TerminalId}");
                sVoucher.AppendLine($"NO. MERCHANT: {ResponseObj.MerchantId}");
                sVoucher.AppendLine();
                // Prints the class name without "Request", upper-cased, so "SaleRequest" prints as
                // [SALE].
                sVoucher.AppendLine($"[{RequestType.Replace("Request", "").ToUpper()}]");
                // BIN replaces the first six characters of MaskedPAN; the rest of the masked
                // number follows unchanged.
                sVoucher.AppendLine($"NO. TARJETA : {ResponseObj.BIN}{ResponseObj.MaskedPAN.Substring(6)}");
                // Entry modes other than these four print no line.
                switch (ResponseObj.EntryMode)
                {
                    case "01":
                        sVoucher.AppendLine($"MODO ENTRADA    : MANUAL");
                        break;
                    case "05":
                        sVoucher.AppendLine($"MODO ENTRADA    : CHIP");
                        break;
                    case "02":
                        sVoucher.AppendLine($"MODO ENTRADA    : BANDA");
                        break;
                    case "07":
                        sVoucher.AppendLine($"MODO ENTRADA    : TAP CHIP");
                        break;
                }
                sVoucher.AppendLine($"AID     : {ResponseObj.AID}");
                sVoucher.AppendLine($"TVR     : {ResponseObj.TVR}");
                if (ResponseObj.TSI != "")
                    sVoucher.AppendLine($"TSI     : {ResponseObj.TSI}");
                sVoucher.AppendLine($"IAD     : {ResponseObj.TransactionEMVCryptogram}");
                sVoucher.AppendLine($"ARC     : {ResponseObj.TransactionOverallStatus}");
                sVoucher.AppendLine();
                if (ResponseObj.DCCIndicator == "1")
                {
                    sVoucher.AppendLine($"MONTO : {ResponseObj.Amount}");
                    sVoucher.AppendLine();
                    sVoucher.AppendLine($"TIPO DE CAMBIO      : {ResponseObj.DCCRate}");
                    sVoucher.AppendLine($"Int'l MARGEN        : {ResponseObj.DCCMargin}%");
                    sVoucher.AppendLine($"TRANS. MONEDA       : {ResponseObj.Currency}{ResponseObj.DCCOriginalAmount}");
                    sVoucher.AppendLine();
                }
                else
                {
                    sVoucher.AppendLine($"MONTO : {ResponseObj.Amount}");
                    sVoucher.AppendLine();
                }
                sVoucher.AppendLine(JustifyText($"{ResponseObj.HostResponse}", 40));
                sVoucher.AppendLine();
                sVoucher.AppendLine($"REFERENCIA : {ResponseObj.TransactionReference}");
                sVoucher.AppendLine($"AUTORIZACION : {ResponseObj.HostAuthorizationCode}");
                sVoucher.AppendLine($"BATCH : {ResponseObj.BatchNumber}");
                sVoucher.AppendLine();
                sVoucher.AppendLine();
                sVoucher.AppendLine(JustifyText("NO REQUIERE FIRMA", 40));
                sVoucher.AppendLine();
                return sVoucher.ToString();
            }
            else
            {
                string Brand = string.Empty;
                // Each line joins two 20-column halves. PadLeft and PadRight never truncate, so a
                // longer value pushes the line past 40 characters.
                sVoucher.AppendLine((($"TYPE: {RequestType.Replace("Request", "").ToUpper()}").PadRight(20) + ($"TRXNO: {ResponseObj.InvoiceNumber}").PadLeft(20)));
                sVoucher.AppendLine(($"MID: {ResponseObj.MerchantId}").PadRight(20) + ($"TID: {ResponseObj.TerminalId}").PadLeft(20));
                // A first BIN digit outside 3 to 6 leaves Brand empty.
                switch (ResponseObj.BIN.Substring(0, 1))
                {
                    case "3":
                        Brand = "AMEX";
                        break;
                    case "4":
                        Brand = "VS";
                        break;
                    case "5":
                        Brand = "MC";
                        break;
                    case "6":
                        Brand = "DS";
                        break;
                }
                sVoucher.AppendLine(($"CRN: {ResponseObj.BIN}{ResponseObj.MaskedPAN.Substring(6)}").PadRight(30) + (Brand).PadLeft(10));
                sVoucher.AppendLine(($"ENTRY: {ResponseObj.EntryMode}").PadRight(20) + ($"AUTH: {ResponseObj.HostAuthorizationCode}").PadLeft(20));
                if (ResponseObj.DCCIndicator == "1")
                {
                    sVoucher.AppendLine(($"RATE:{ResponseObj.DCCRate}").PadRight(13) + ($"MARGIN:{ResponseObj.DCCMargin}").PadLeft(13) + ($" CURR:{ResponseObj.Currency}{ResponseObj.DCCOriginalAmount}").ToString().PadLeft(14));
                }
                return sVoucher.ToString();
            }
        }
        /// <summary>
        /// Centers source in a field of length columns: "HELLO" in 40 gives padding 35 / 2 + 5 =
        /// 22, so 17 spaces come before it and 18 after, because integer division sends the odd
        /// space right. Text of length or more is returned unchanged.
        /// </summary>
        static string JustifyText(string source, int length)
        {
            var padding = (length - source.Length) / 2 + source.Length;
            return (source.PadLeft(padding).PadRight(length));
        }    
    }
}
