/*
 * Static helpers that suggest cash amounts a customer might hand over for a total, shift each
 * character of a string by a fixed formula, check network availability and the local IPv4 address,
 * and parse comma-separated color text. The methods share no state.
 */
using Entities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BusinessLayer
{
    public class Utilities
    {
        /// <summary>
        /// Currencies other than USD and EUR, including the empty default, use the default bill
        /// list. Each bill larger than the amount is suggested as is. Otherwise the method suggests
        /// the bill's smallest multiple that is at least the amount, plus that bill topped up with
        /// repeated later bills. Trace with amount 130 and bills [50,100,500]: 150, 550, 200, 600
        /// and 500, sorted to 150,200,500,550,600.
        /// </summary>
        public static List<decimal> BillsToUse(decimal amount, string currency = "")
        {
            List<decimal> bills;
            switch (currency)
            {
                case "USD":
                    bills = new List<decimal>(Repositories.POS.SettingsRepository.GetBillsUSD());
                    break;
                case "EUR":
                    bills = new List<decimal>(Repositories.POS.SettingsRepository.GetBillsEUR());
                    break;
                case "DOP":
                    bills = new List<decimal>(Repositories.POS.SettingsRepository.GetBills());
                    break;
                default:
                    bills = new List<decimal>(Repositories.POS.SettingsRepository.GetBills());
                    break;
            }

            List<decimal> billsAmount = new List<decimal>();

            for (var i = 0; i < bills.Count; i++)
            {
                if (amount < bills[i])
                {
                    billsAmount.Add(bills[i]);
                    continue;
                }

                decimal a = bills[i];

                while (a < amount)
                {
                    a += bills[i];
                }

                if (!billsAmount.Contains(a))
                    billsAmount.Add(a);

                for (var j = i + 1; j < bills.Count; j++)
                {
                    // Each later-bill combination restarts from a single bills[i], not from the
                    // multiple computed above.
                    a = bills[i];

                    while (a < amount)
                    {
                        a += bills[j];
                    }

                    if (!billsAmount.Contains(a))
                        billsAmount.Add(a);
                }
            }

            billsAmount.Sort();

            return billsAmount;
        }

        public static string Encrypt(string cadena)
        {
            string Encriptada = "";

            string CadenaOriginal = cadena;

            for (int i = 0; i < CadenaOriginal.Length; i++)
            {
                // Each character becomes the absolute value of its code minus 250; for example,
                // 'A' (65) becomes character 185.
                int letra = Math.Abs(CadenaOriginal[i] - 250);

                Encriptada += ((char)letra).ToString();
            }
            return Encriptada;
        }

        public static bool IsNetworkAvailable()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static string GetLocalIPAddress()
        {
            try
            {
                // Takes the last IPv4 address of this host. If there is none, Last throws, the
                // error is logged, and an empty string is returned.
                var localIp = Dns.GetHostAddresses(Dns.GetHostName())
                    .Where(address => address.AddressFamily == AddressFamily.InterNetwork)
                    .Last();
                return localIp.ToString();
            }
            catch (Exception e)
            {
                new LogHelper(e);
            }

            return "";
        }

        public static Color StringToRGBColor(string color)
        {
            // Fragments that fail to parse become 0. A null input leaves data null, which falls
            // through to Transparent.
            int[] data = color?.Split(',').Select(sFragment => { int.TryParse(sFragment, out var i); return i; }).ToArray();

            // Three parts give RGB; with four, the first is alpha, so "128,255,0,0" is
            // half-transparent red. Any other count gives Transparent.
            return data?.Length switch
            {
                3 => Color.FromArgb(data[0], data[1], data[2]),
                4 => Color.FromArgb(data[0], data[1], data[2], data[3]),
                _ => Color.Transparent
            };
        }
    }
}
