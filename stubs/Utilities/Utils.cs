// Stand-in for the maker's in-house helper library Utilities: only the members that
// DataLayer and DorneRo call, doing the real work.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Mail;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Utilities
{
    public static class Utils
    {
        /// <summary>
        /// True when the text is a JSON object or array that parses.
        /// </summary>
        public static bool IsJson(this string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;

            text = text.Trim();
            bool isObject = text.StartsWith("{") && text.EndsWith("}");
            bool isArray = text.StartsWith("[") && text.EndsWith("]");
            if (!isObject && !isArray)
                return false;

            try
            {
                JToken.Parse(text);
                return true;
            }
            catch (JsonReaderException)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the text is one plain e-mail address (no display name, no list).
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            try
            {
                var address = new MailAddress(email.Trim());
                return address.Address == email.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// One column per public readable property of T (nullable types by their underlying type)
        /// and one row per item; null values become DBNull. The table takes tableName, or the
        /// name of T.
        /// </summary>
        public static DataTable ToDataTable<T>(this IList<T> items, string tableName = null)
        {
            var table = new DataTable(tableName ?? typeof(T).Name);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            foreach (PropertyDescriptor property in properties)
                table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);

            foreach (T item in items)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor property in properties)
                    row[property.Name] = property.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
