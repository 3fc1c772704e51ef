using System;
using Entities;
using Npgsql;

namespace DataLayer
{
    /// <summary>
    /// Builds a new connection from settings on each call; with Pooling on, Npgsql reuses the
    /// physical connections behind it.
    /// </summary>
    internal class Connection
    {
        private readonly Settings _settings;

        public Connection(Settings settings)
        {
            _settings = settings ?? throw new ArgumentNullException(nameof(settings));
        }

        private string BuildConnectionString()
        {
            var c = _settings.Connection;

            return $"Server={c.Server};Port={c.Port};User Id={c.UserId};Password={c.Password};Database={c.Database};" +
                   $"Pooling={c.Pooling};" +
                   $"Minimum Pool Size={c.MinPoolSize};Maximum Pool Size={c.MaxPoolSize};";
        }

        public NpgsqlConnection CreateConnection()
        {
            return new NpgsqlConnection(BuildConnectionString());
        }
    }
}
