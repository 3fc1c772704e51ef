/*
 * Provides file logging and the parser that turns the terminal's reply bytes into a BaseResponse.
 * Logger and LogHexMessage append to one text file per day in the given directory and drop write
 * failures silently. SerializeHexResponse strips the frame header from the hex list, then walks
 * tag, length and value entries. GetTagInfo maps each tag to a BaseResponse property and a
 * decoding mode, ConvertHexToASCII decodes text values, and reflection assigns each value.
 */
using QUABERIX.Ingenico4.Responses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace QUABERIX.Ingenico4
{
    public class Utilities
    {
        /// <summary>
        /// Appends one line of timestamp, source and message to a file named after the current date
        /// in yyyy_MM_dd form. A blank basePath turns logging off, and any exception from the
        /// append is swallowed, so a failed write does not interrupt the exchange.
        /// </summary>
        public static void Logger(string basePath, string source, string message)
        {
            if (string.IsNullOrWhiteSpace(basePath)) return;
            var sb = new StringBuilder();
            sb.Append(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:mmmm"));
            sb.Append(" ");
            sb.Append(source);
            sb.Append(" ");
            sb.Append(message);
            sb.AppendLine("");
            string file = DateTime.Now.ToString("yyyy_MM_dd") + ".txt";
            string filePath = basePath + @"\" + file;
            try
            {
                File.AppendAllText(filePath, sb.ToString());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends a block of title, timestamp, dashed rule, source and the space-separated hex
        /// bytes to the same daily file Logger uses.
        /// </summary>
        public static void LogHexMessage(string basePath, string source, List<string> message, string title)
        {
            if (string.IsNullOrWhiteSpace(basePath)) return;
            var sb = new StringBuilder();
            
            sb.AppendLine("");
            sb.AppendLine(title);
            sb.AppendLine(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss:mmmm"));
            sb.AppendLine("-----------------------------");
            sb.AppendLine(source);
            foreach(var m in message)
            {
                sb.Append(m + " ");
            }
            sb.AppendLine("");
            sb.AppendLine("");
            string file = DateTime.Now.ToString("yyyy_MM_dd") + ".txt";
            string filePath = basePath + @"\" + file;
            try
            {
                File.AppendAllText(filePath, sb.ToString());
            }
            catch
            {
            }
            
        }

        //To format Response message
        public static BaseResponse SerializeHexResponse(List<string> HexStringResponse)
        {
            // Byte 2 sets the header size: "82" drops five entries, "81" drops four, and anything
            // else drops three. The caller's list is shortened in place, and fewer than three
            // entries make the index throw.
            Boolean foundLong = false;
            if(HexStringResponse[2] == "82")
            {
                HexStringResponse.RemoveRange(0, 5);
            }
            else if(HexStringResponse[2] == "81")
            {
                HexStringResponse.RemoveRange(0, 4);
            }
            else
            {
                HexStringResponse.RemoveRange(0, 3);
            }
            string tag = "";
            int step = 0;
            int length = 0;
            int counter = 0;
            (string Key, string Action) tagObj = ("", "");
            (string Key, string Value) res = ("", "");
            BaseResponse ws = new BaseResponse();

            // Worked trace for 9F 02 06 00 00 00 00 12 50: step 0 gathers "9F" with no match, then
            // "9F02", which GetTagInfo maps to Amount/Hex. Step 1 reads length 6. Step 2 collects
            // six bytes into "000000001250", which the Amount setter stores as "12.50".
            foreach (var subString in HexStringResponse)
            {
                tag += subString;
                counter++;
                switch (step)
                {
                    // Tags span one to three bytes, so bytes are concatenated until the
                    // lower-cased text matches a table key, for example "df", then "dfff", then
                    // "dfff02".
                    case 0: //Verify tag parameters
                        tagObj = GetTagInfo(tag.ToLower());
                        if (tagObj.Key != "")
                        {
                            res.Key = tagObj.Key;
                            step = 1;
                            tag = "";
                        }
                        else
                            continue;
                        break;
                    case 1: //find length
                        // A length byte of 82 means the next two bytes hold the length. They are
                        // gathered until four hex digits exist, so 82 01 04 gives 0x0104 = 260.
                        if(tag == "82")
                        {
                            tag = "";
                            foundLong = true;
                        }
                        else
                        {
                            if (foundLong && tag.Length < 4)
                            {
                                continue;
                            }
                            length = Int32.Parse(tag, System.Globalization.NumberStyles.HexNumber);
                            step = 2;
                            tag = "";
                            foundLong = false;
                            // Resetting counter here makes step 2 count only value bytes.
                            counter = 0;
                        }
                        break;
                    case 2:
                        if (counter == length)
                        {
                            step = 0;
                            counter = 0;
                            if (tagObj.Action != "Hex")
                            {
                                res.Value = ConvertHexToASCII(tag);
                                // Reflection sets the property named in the tag table, so each
                                // name there must match a BaseResponse property exactly. The
                                // assignment runs through the setter, which applies the amount and
                                // status conversions.
                                ws.GetType().GetProperty(res.Key).SetValue(ws, res.Value, null);
                            }
                            else
                            {
                                res.Value =tag;
                                ws.GetType().GetProperty(res.Key).SetValue(ws, res.Value, null);
                            }
                            tag = "";
                        }
                        else
                            continue;
                        break;
                }

            }
            // For DCC replies the two converted amounts trade places through a tuple swap, and
            // BaseAmount then takes the new Amount.
            if (ws.DCCIndicator == "1")
            {
                (ws.DCCOriginalAmount, ws.Amount) = (ws.Amount, ws.DCCOriginalAmount);
                ws.BaseAmount = ws.Amount;
            }
            return ws;
        }

        /// <summary>
        /// For a lower-case tag, returns the BaseResponse property name and the mode: "Hex" keeps
        /// the value as hex digits and "ASCII" decodes it. An unknown tag gives two empty strings,
        /// which keeps step 0 collecting bytes.
        /// </summary>
        internal static (string, string) GetTagInfo(string tagName)
        {
            var tags = new Dictionary<string, string>
            {
                 { "de","TransactionReference,Hex" },
                 { "9f34","CVM,Hex" },
                 { "9a","Date,Hex" },
                 { "9f21","Time,Hex" },
                 { "9f39","EntryMode,Hex" },
                 { "42","BIN,Hex" },
                 { "cc","DetailedStatusCode,Hex" },
                 { "dc","TransactionRequest,Hex" },
                 { "dd","RequestReference,Hex" },
                 { "df5a","MaskedPAN,ASCII" },
                 { "9f02","Amount,Hex" },
                 { "dfff01","AuthorizationType,Hex" },
                 { "dfff02","TransactionOverallStatus,Hex" },
                 { "dfff0c","SettlementStatus,Hex" },
                 { "dfff2c","HostResponse,ASCII" },
                 { "dfff2d","HostAuthorizationCode,ASCII" },
                 { "dfff20","BaseAmount,Hex" },
                 { "dfff21","TipAmount,Hex" },
                 { "dfff22","Tax1Amount,Hex" },
                 { "dfff24","AdditionalAmount,Hex" },
                 { "dfff29","InvoiceNumber,ASCII" },
                 { "dfff30","CardHolderName,ASCII" },
                 { "dfff34","AdditionalDataContainer,Hex" },
                 { "84","EMVAppFileName,Hex" },
                 { "9f26","TransactionEMVCryptogram,Hex" },
                 { "4f","AID,Hex" },
                 { "95","TVR,Hex" },
                 { "9b","TSI,Hex" },
                 { "dfff2e","InstallmentGraceFlag,Hex" },
                 { "ce","TerminalResponse,Hex" },
                 { "df8005","TerminalId,ASCII" },
                 { "df8006","MerchantId,ASCII" },
                 { "df8007","BatchNumber,ASCII" },
                 { "df8010","RangeName,ASCII" },
                 { "df8022","CloseTotals,ASCII" },
                 { "df8024","DCCCurrencyCode,ASCII" },
                 { "df8025","DCCRate,ASCII" },
                 { "df8026","DCCMargin,ASCII" },
                 { "df8027","DCCOriginalAmount,Hex" },
                 { "df8028","DCCIndicator,ASCII" },
                 { "df8029","Currency,ASCII" },
                 { "df802a","PartialAuthResult,ASCII" },
                 { "df802b","PartialAuthOriginalAmount,Hex" }
            };
            if (tags.ContainsKey(tagName))
            {
                string[] tagInfo = tags[tagName].Split(',');
                return (tagInfo[0], tagInfo[1]);
            }
            else
            {
                return ("", "");
            }
        }

        /// <summary>
        /// Turns each hex pair into the character with that code, so "3132" becomes "12". An
        /// odd-length string or a non-hex pair throws inside the loop; the message goes to the
        /// console and an empty string is returned.
        /// </summary>
        internal static string ConvertHexToASCII(string hexString)
        {
            try
            {
                string sAscii = string.Empty;
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    String hs = string.Empty;
                    hs = hexString.Substring(i, 2);
                    UInt64 aByte = Convert.ToUInt64(hs, 16);
                    long decValue = Convert.ToInt64(hs, 16);
                    char charValue = Convert.ToChar(decValue);
                    sAscii += charValue;
                }
                return sAscii;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return String.Empty;

        }
    }
}
