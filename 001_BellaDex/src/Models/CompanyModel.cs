/*
 * Builds SQL text for the company table and runs it through the shared DatabaseHelper. Reads
 * return mapped Company objects, and writes return the count the helper reports. Every value is
 * passed through EscapeSql before it is placed between single quotes. Update and Delete find the
 * row through the column named by company.PrimaryKey rather than a fixed column.
 */
using BellaDex.Helpers;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using MiroVia;

namespace BellaDex.Models
{
    public class CompanyModel
    {
        private readonly string table_name = "sis_companias";
        private readonly DatabaseHelper db;

        public CompanyModel(DatabaseHelper databaseHelper)
        {
            db = databaseHelper;
        }

        /// <summary>
        /// Escapa comillas simples para literales SQL
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil and the value stays inside its
            // quoted literal. A null input gives null, which interpolates as an empty string, so
            // the literal becomes ''.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Obtiene todas las compañías
        /// </summary>
        public async Task<List<Company>> GetAll()
        {
            string query = $"SELECT * FROM {table_name};";
            return await db.ExecuteQueryAsync<Company>(query);
        }

        /// <summary>
        /// Obtiene una compañía por código
        /// </summary>
        public async Task<Company> Get(string id)
        {
            string query = $"SELECT * FROM {table_name} WHERE cia_codigo = '{EscapeSql(id)}';";
            var companies = await db.ExecuteQueryAsync<Company>(query);
            // The WHERE clause can match zero or several rows; FirstOrDefault gives null when none
            // match and the first row otherwise.
            return companies.FirstOrDefault();
        }

        /// <summary>
        /// Inserta una nueva compañía
        /// </summary>
        public async Task<int> Create(Company company)
        {
            string query = $@"INSERT INTO {table_name} 
                             (cia_codigo, cia_nombre, cia_direccion, cia_rnc) 
                             VALUES 
                             ('{EscapeSql(company.CompanyCode)}', '{EscapeSql(company.Name)}', '{EscapeSql(company.Address)}', '{EscapeSql(company.CompanyRnc)}');";

            return await db.ExecuteNonQueryAsync(query);
        }

        /// <summary>
        /// Actualiza una compañía existente
        /// </summary>
        public async Task<int> Update(Company company)
        {
            // cia_codigo is not in the SET list, so the code cannot be changed here. It only
            // selects the row, under whatever column name PrimaryKey holds.
            string query = $@"UPDATE {table_name} 
                             SET cia_nombre = '{EscapeSql(company.Name)}', 
                                 cia_direccion = '{EscapeSql(company.Address)}', 
                                 cia_rnc = '{EscapeSql(company.CompanyRnc)}'
                             WHERE {company.PrimaryKey} = '{EscapeSql(company.CompanyCode)}';";

            return await db.ExecuteNonQueryAsync(query);
        }

        /// <summary>
        /// Elimina una compañía
        /// </summary>
        public async Task<int> Delete(Company company)
        {
            string query = $"DELETE FROM {table_name} WHERE {company.PrimaryKey} = '{EscapeSql(company.CompanyCode)}';";
            return await db.ExecuteNonQueryAsync(query);
        }
    }
}
