using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace BellaDex.Helpers
{
    public class DatabaseHelper
    {
        private readonly string connectionString;
        // NpgsqlTransaction es per-task, no per-thread: si varios hilos comparten la
        // instancia, un hilo podia commitear la transaccion abierta por otra operacion.
        // AsyncLocal garantiza que cada flujo de ejecucion (task) vea su propia sesion.
        private static readonly AsyncLocal<DbSession> _ambientSession = new AsyncLocal<DbSession>();

        /// <summary>
        /// The session is held per async flow. Code that runs after an await, or in child tasks,
        /// inherits the value set before them. A value set inside a child task does not flow back
        /// to its caller.
        /// </summary>
        private static DbSession CurrentSession
        {
            get => _ambientSession.Value;
            set => _ambientSession.Value = value;
        }

        public DatabaseHelper(string connectionString)
        {
            // Only this constructor rewrites the connection string. The other constructors keep
            // the pooling values they are given.
            this.connectionString = EnsurePooling(connectionString);
        }

        public DatabaseHelper(string server, string port, string user, string password, string database)
        {
            // Pooling de conexiones: se acotan minimo y maximo para no generar
            // pools silenciosamente gigantes en Npgsql.
            this.connectionString =
                $"Server={server};Port={port};User Id={user};Password={password};Database={database};" +
                $"Pooling=true;Minimum Pool Size=1;Maximum Pool Size=5;";
        }

        public DatabaseHelper(string server, string port, string user, string password, string database,
            bool pooling, string minPoolSize, string maxPoolSize)
        {
            this.connectionString =
                $"Server={server};Port={port};User Id={user};Password={password};Database={database};" +
                $"Pooling={pooling};Minimum Pool Size={minPoolSize};Maximum Pool Size={maxPoolSize};";
        }

        /// <summary>
        /// Garantiza que el pooling de Npgsql este activo en la cadena de conexion.
        /// Con Pooling=false cada query abria una conexion TCP/TLS nueva a PostgreSQL y la
        /// abandonaba sin cerrarla: en facturacion masiva las conexiones se agotaban.
        /// </summary>
        private static string EnsurePooling(string connString)
        {
            // Text matching covers "Pooling=false" with or without spaces. A string that already
            // mentions Pooling in any other form is left unchanged.
            if (string.IsNullOrEmpty(connString))
                return connString;

            if (connString.IndexOf("Pooling=false", StringComparison.OrdinalIgnoreCase) >= 0 ||
                connString.IndexOf("Pooling = false", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                connString = System.Text.RegularExpressions.Regex.Replace(
                    connString, @"Pooling\s*=\s*false", "Pooling=true", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            else if (connString.IndexOf("Pooling", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // Appended with a leading semicolon, because the input may not end in one. The
                // empty segment this can create is accepted by the connection string parser.
                connString = connString + ";Pooling=true;Minimum Pool Size=1;Maximum Pool Size=5";
            }

            return connString;
        }

        public void BeginTransaction()
        {
            // Nested calls join the existing transaction. The first Commit or Rollback ends it for
            // every caller.
            if (CurrentSession != null) return; // ya en transacción
            // Opening runs on the thread pool and is waited on synchronously. Because the session
            // is set in this method's own flow, later awaits here see it.
            CurrentSession = Task.Run(async () => await DbSession.OpenAsync(connectionString, useTransaction: true).ConfigureAwait(false)).GetAwaiter().GetResult();
        }

        public Task BeginTransactionAsync()
        {
            // The session must be set in the caller's own flow, so it is opened before returning.
            BeginTransaction();
            return Task.FromResult(0);
        }

        public void Commit()
        {
            // The session is disposed and cleared even when commit throws, so the connection is
            // never left attached to the flow.
            var session = CurrentSession;
            if (session == null) return;
            try { session.Commit(); }
            finally { session.Dispose(); CurrentSession = null; }
        }

        public void Rollback()
        {
            var session = CurrentSession;
            if (session == null) return;
            try { session.Rollback(); }
            finally { session.Dispose(); CurrentSession = null; }
        }

        public NpgsqlTransaction GetTransaction() => CurrentSession?.Transaction;

        // Lock de tabla (sólo si hay sesión abierta)
        public void LockTable(string tableName, string lockMode = "ACCESS EXCLUSIVE")
        {
            var session = CurrentSession;
            if (session == null || string.IsNullOrWhiteSpace(tableName)) return;
            Task.Run(async () =>
            {
                // The table name is concatenated unquoted, so it must already be restricted to
                // valid identifier characters.
                var sql = "LOCK TABLE " + tableName + ";"; // nombre debe venir ya saneado desde model
                using (var cmd = new NpgsqlCommand(sql, session.Connection, session.Transaction))
                    await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Versión asíncrona para bloquear tablas (evita deadlocks por Task.Run).
        /// </summary>
        /// <param name="tableName">Nombre de la tabla a bloquear</param>
        /// <param name="lockMode">Modo de bloqueo (por defecto: ACCESS EXCLUSIVE)</param>
        public async Task LockTableAsync(string tableName, string lockMode = "ACCESS EXCLUSIVE")
        {
            var session = CurrentSession;
            if (session == null || string.IsNullOrWhiteSpace(tableName)) return;

            var sql = "LOCK TABLE " + tableName + ";"; // nombre debe venir ya saneado desde model
            using (var cmd = new NpgsqlCommand(sql, session.Connection, session.Transaction))
                await cmd.ExecuteNonQueryAsync().ConfigureAwait(false);
        }

		/// <summary>
        /// Ejecuta una consulta SQL y devuelve los resultados en una lista de objetos de tipo T.
        /// </summary>
        /// <typeparam name="T">Tipo de objeto en el que se convertirán los resultados.</typeparam>
        /// <param name="query">La consulta SQL a ejecutar.</param>
        /// <returns>Una lista de objetos de tipo T.</returns>
        public List<T> ExecuteQuery<T>(string query) where T : new()
        {
            // Inside a session, queries use its connection and transaction so they see uncommitted
            // changes. Outside one, each call opens and closes its own pooled connection.
            var session = CurrentSession;
            if (session != null)
            {
                return ExecuteQueryWithSession<T>(session, query);
            }

            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();

                using (var command = new NpgsqlCommand(query, connection))
                using (var adapter = new NpgsqlDataAdapter(command))
                {
                    DataTable dataTable = new DataTable();
                    adapter.Fill(dataTable);
                    return DataTableToList<T>(dataTable);
                }
            }
        }

        public async Task<List<T>> ExecuteQueryAsync<T>(string query) where T : new()
        {
            var session = CurrentSession;
            if (session != null)
            {
                return await ExecuteQueryWithSessionAsync<T>(session, query).ConfigureAwait(false);
            }

            using (var connection = new NpgsqlConnection(connectionString))
            {
                await connection.OpenAsync().ConfigureAwait(false);

                using (var command = new NpgsqlCommand(query, connection))
                using (var reader = await command.ExecuteReaderAsync().ConfigureAwait(false))
                {
                    DataTable dataTable = new DataTable();
                    dataTable.Load(reader);
                    return DataTableToList<T>(dataTable);
                }
            }
        }

        private List<T> ExecuteQueryWithSession<T>(DbSession session, string query) where T : new()
        {
            using (var command = new NpgsqlCommand(query, session.Connection, session.Transaction))
            using (var adapter = new NpgsqlDataAdapter(command))
            {
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                return DataTableToList<T>(dataTable);
            }
        }

        private async Task<List<T>> ExecuteQueryWithSessionAsync<T>(DbSession session, string query) where T : new()
        {
            using (var command = new NpgsqlCommand(query, session.Connection, session.Transaction))
            using (var reader = await command.ExecuteReaderAsync().ConfigureAwait(false))
            {
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                return DataTableToList<T>(dataTable);
            }
        }
        
		/// <summary>
        /// Ejecuta una consulta SQL sin devolver resultados y devuelve el número de filas afectadas.
        /// </summary>
        /// <param name="query">La consulta SQL a ejecutar.</param>
        /// <returns>El número de filas afectadas.</returns>
        public int ExecuteNonQuery(string query)
        {
            var session = CurrentSession;
            if (session != null)
            {
                return ExecuteNonQueryWithSession(session, query);
            }

            using (var connection = new NpgsqlConnection(connectionString))
            {
                connection.Open();

                using (var command = new NpgsqlCommand(query, connection))
                {
                    return command.ExecuteNonQuery();
                }
            }
        }

        public async Task<int> ExecuteNonQueryAsync(string query)
        {
            var session = CurrentSession;
            if (session != null)
            {
                return await ExecuteNonQueryWithSessionAsync(session, query).ConfigureAwait(false);
            }

            using (var connection = new NpgsqlConnection(connectionString))
            {
                await connection.OpenAsync().ConfigureAwait(false);

                using (var command = new NpgsqlCommand(query, connection))
                {
                    return await command.ExecuteNonQueryAsync().ConfigureAwait(false);
                }
            }
        }

        private int ExecuteNonQueryWithSession(DbSession session, string query)
        {
            using (var command = new NpgsqlCommand(query, session.Connection, session.Transaction))
            {
                return command.ExecuteNonQuery();
            }
        }

        private async Task<int> ExecuteNonQueryWithSessionAsync(DbSession session, string query)
        {
            using (var command = new NpgsqlCommand(query, session.Connection, session.Transaction))
            {
                return await command.ExecuteNonQueryAsync().ConfigureAwait(false);
            }
        }
		
		/// <summary>
        /// Convierte un DataTable en una lista de objetos de tipo T.
        /// </summary>
        /// <typeparam name="T">Tipo de objeto en el que se convertirán los resultados.</typeparam>
        /// <param name="dataTable">El DataTable que contiene los resultados.</param>
        /// <returns>Una lista de objetos de tipo T.</returns>
        private List<T> DataTableToList<T>(DataTable dataTable) where T : new()
        {
            List<T> list = new List<T>();
            PropertyInfo[] properties = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);

            foreach (DataRow row in dataTable.Rows)
            {
                T item = new T();
                foreach (PropertyInfo property in properties)
                {
                    var colAttr = property.GetCustomAttribute<ColumnAttribute>();
                    string columnName = colAttr?.Name ?? property.Name;
                    // Column lookup in DataTable ignores case unless the only match differs by
                    // case, so lowercase SQL aliases still map to PascalCase properties.
                    if (dataTable.Columns.Contains(columnName) && row[columnName] != DBNull.Value)
                    {
                        property.SetValue(item, Convert.ChangeType(row[columnName], Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                    }
                }
                list.Add(item);
            }

            return list;
        }
		
		/// <summary>
        /// Obtiene la conexión de la sesión actual, si existe.
        /// </summary>
        [Obsolete("Use CurrentSession en su lugar. Este método se mantiene por compatibilidad.")]
        public NpgsqlConnection GetConnection() => CurrentSession?.Connection;
    }
}
