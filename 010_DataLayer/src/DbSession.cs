using System;
using System.Data;
using System.Threading.Tasks;
using Entities;
using Npgsql;

namespace DataLayer
{
    /// <summary>
    /// Owns one open connection and at most one transaction; disposing the session rolls back any
    /// transaction not yet ended and closes the connection.
    /// </summary>
    public sealed class DbSession : IDisposable
    {
        internal NpgsqlConnection Connection { get; }
        internal NpgsqlTransaction? Transaction { get; private set; }

        private readonly Settings _settings;

        private DbSession(Settings settings, NpgsqlConnection connection, NpgsqlTransaction? transaction)
        {
            _settings = settings;
            Connection = connection;
            Transaction = transaction;
        }

        public static async Task<DbSession> OpenAsync(Settings settings, bool useTransaction = false)
        {
            if (settings == null)
            {
                throw new ArgumentNullException(nameof(settings));
            }

            var connection = new Connection(settings);
            var conn = connection.CreateConnection();
            await conn.OpenAsync();

            // Read committed: each statement sees rows committed before it began, including other
            // sessions' commits made mid-transaction.
            NpgsqlTransaction? tx = useTransaction
                ? conn.BeginTransaction(IsolationLevel.ReadCommitted)
                : null;

            return new DbSession(settings, conn, tx);
        }

        /// <summary>
        /// Clears Transaction so a later Dispose does not try to roll it back.
        /// </summary>
        public void Commit()
        {
            if (Transaction == null)
            {
                return;
            }

            Transaction.Commit();
            Transaction.Dispose();
            Transaction = null;
        }

        public void Rollback()
        {
            if (Transaction == null)
            {
                return;
            }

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
                    // The rollback can fail when the connection is already broken; the error is
                    // swallowed so the connection still gets disposed.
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
