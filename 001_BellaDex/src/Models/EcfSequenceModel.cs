/*
 * Reads and advances e-CF number ranges stored in the secuencia_cfe table, for one company and one
 * document type. Every query keeps only active rows of the given company. It also drops rows past
 * fecha_vencimiento, except for types 32, 34 and 43, which are returned whatever their date. An
 * EcfSequence read here is what EncfModel.Get turns into an e-NCF, and Update stores the number
 * after the one passed in. Values are spliced into the SQL text after EscapeSql doubles their
 * single quotes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MiroVia.Encf;
using BellaDex.Helpers;

namespace BellaDex.Models
{
    public class EcfSequenceModel
    {
        private DatabaseHelper cl;
        private readonly string table_name;

        /// <summary>
        /// Row shape for GetLastUsedSequence, whose query selects only the computed
        /// secuencia_actual column.
        /// </summary>
        private class LastSequenceResult
        {
            public int secuencia_actual { get; set; }
        }

        public EcfSequenceModel(DatabaseHelper databaseHelper)
        {
            cl = databaseHelper;
            table_name = "dgii.secuencia_cfe";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        public string GetTableName()
        {
            return table_name;
        }

        public async Task<List<EcfSequence>> GetAll(string company_code)
        {
            // Ranges come back lowest starting number first, with ties broken by the earliest
            // expiry.
            string query = "SELECT * FROM dgii.secuencia_cfe WHERE activa = true AND cia_codigo = '" + EscapeSql(company_code) + "' AND (tipo IN ('32', '34', '43') OR now()::date <= fecha_vencimiento) ORDER BY secuencia_inicial, fecha_vencimiento;";
            return await cl.ExecuteQueryAsync<EcfSequence>(query);
        }

        public async Task<List<EcfSequence>> GetAll(string company_code, string type)
        {
            string query = "SELECT * FROM dgii.secuencia_cfe WHERE activa = true AND cia_codigo = '" + EscapeSql(company_code) + "' AND tipo = '" + EscapeSql(type) + "' AND (tipo IN ('32', '34', '43') OR now()::date <= fecha_vencimiento) ORDER BY secuencia_inicial, fecha_vencimiento;";
            return await cl.ExecuteQueryAsync<EcfSequence>(query);
        }

        public async Task<EcfSequence?> Get(string company_code, string type)
        {
            string query = "SELECT * FROM dgii.secuencia_cfe WHERE activa = true AND cia_codigo = '" + EscapeSql(company_code) + "' AND tipo = '" + EscapeSql(type) + "' AND (tipo IN ('32', '34', '43') OR now()::date <= fecha_vencimiento) ORDER BY secuencia_inicial, fecha_vencimiento;";
            // Takes the first row of the same ordering as GetAll, so when a type has several open
            // ranges the one with the lowest secuencia_inicial wins. The result is null when no
            // row matches.
            return (await cl.ExecuteQueryAsync<EcfSequence>(query)).FirstOrDefault();
        }

        public async Task<int?> GetLastUsedSequence(string company_code, string type)
        {
            // The CASE treats secuencia_actual as valid only when it is positive and inside its
            // range, and otherwise falls back to secuencia_inicial. ORDER BY names that output
            // alias, so rows sort by the computed value. Example: ranges 1–100 with actual 0 and
            // 101–200 with actual 150 give 1 and 150, so 150 is returned.
            string query = @"SELECT 
                CASE 
                    WHEN secuencia_actual > 0 
                         AND secuencia_actual >= secuencia_inicial 
                         AND secuencia_actual <= secuencia_final 
                    THEN secuencia_actual 
                    ELSE secuencia_inicial 
                  END as secuencia_actual
                FROM " + table_name + @"
                WHERE activa = true 
                  AND cia_codigo = '" + EscapeSql(company_code) + @"' 
                  AND tipo = '" + EscapeSql(type) + @"' 
                  AND (tipo IN ('32', '34', '43') OR now()::date <= fecha_vencimiento)
                ORDER BY secuencia_actual DESC
                LIMIT 1;";

            var result = await cl.ExecuteQueryAsync<LastSequenceResult>(query);
            // Null when no row matches.
            return result.FirstOrDefault()?.secuencia_actual;
        }

        public async Task<EcfSequence?> GetLastUsedSequenceDetail(string company_code, string type)
        {
            // Uses the same choice as GetLastUsedSequence but returns the whole row of the range
            // that holds the highest effective number.
            string query = @"SELECT * FROM " + table_name + @"
                WHERE activa = true 
                  AND cia_codigo = '" + EscapeSql(company_code) + @"' 
                  AND tipo = '" + EscapeSql(type) + @"' 
                  AND (tipo IN ('32', '34', '43') OR now()::date <= fecha_vencimiento)
                ORDER BY 
                  CASE 
                    WHEN secuencia_actual > 0 
                         AND secuencia_actual >= secuencia_inicial 
                         AND secuencia_actual <= secuencia_final 
                    THEN secuencia_actual 
                    ELSE secuencia_inicial 
                  END DESC
                LIMIT 1;";

            return (await cl.ExecuteQueryAsync<EcfSequence>(query)).FirstOrDefault();
        }

        public async Task<int> Update(int id, int sequence)
        {
            // Stores the number after the one passed in: Update(7, 74) sets secuencia_actual of
            // row 7 to 75. Get then issues 75 as long as 75 lies inside the range.
            string query = "UPDATE " + table_name + " SET secuencia_actual = " + (sequence + 1) + " WHERE id = " + id + ";";
            return await cl.ExecuteNonQueryAsync(query);
        }
    }
}
