/*
 * Wraps one open PostgreSQL connection, optionally with a ReadCommitted transaction, which the
 * caller keeps for several commands and then ends with Commit or Rollback followed by Dispose.
 * Commit and Rollback clear Transaction, so a later Dispose only closes the connection, while
 * Dispose with a transaction still set rolls it back first.
 */
using Npgsql;
using System;
using System.Data;
using System.Threading.Tasks;

namespace BellaDex.Helpers
{
    /// <summary>
    /// Representa un contexto transaccional reutilizable que mantiene una única
    /// conexión durante toda la solicitud.
    /// </summary>
    public sealed class DbSession : IDisposable
    {
        internal NpgsqlConnection Connection { get; }
        internal NpgsqlTransaction Transaction { get; private set; }

        private DbSession(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            Connection = connection;
            Transaction = transaction;
        }

        /// <summary>
        /// Opens the connection before returning and throws ArgumentNullException for a null or
        /// empty string. With useTransaction false, Transaction stays null and commands run without
        /// a transaction.
        /// </summary>
        public static async Task<DbSession> OpenAsync(string connectionString, bool useTransaction = false)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentNullException(nameof(connectionString));

            var conn = new NpgsqlConnection(connectionString);
            await conn.OpenAsync().ConfigureAwait(false);
            var tx = useTransaction ? conn.BeginTransaction(IsolationLevel.ReadCommitted) : null;
            return new DbSession(conn, tx);
        }

        public void Commit()
        {
            if (Transaction == null) return;
            Transaction.Commit();
            Transaction.Dispose();
            Transaction = null;
        }

        public void Rollback()
        {
            if (Transaction == null) return;
            Transaction.Rollback();
            Transaction.Dispose();
            Transaction = null;
        }

        public void Dispose()
        {
            try
            {
                if (Transaction != null)
                {
                    // A failing rollback is swallowed so the connection below is still disposed.
                    try { Transaction.Rollback(); } catch { /* ignore */ }
                    Transaction.Dispose();
                    Transaction = null;
                }
            }
            finally
            {
                Connection?.Dispose();
            }
        }
    }
}
