/*
 * Holds the parts of a database connection: server, port, user, password, database name and
 * pooling options. It has no logic, and Settings exposes it as Connection.
 */
namespace Entities
{
    public class Connection
    {
        public Connection()
        {
        }

        public string Server { get; set; }
        /// <summary>
        /// Port and both pool sizes are strings, so any number check falls to the code that builds
        /// the connection from them.
        /// </summary>
        public string Port { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public string Database { get; set; }
        public bool Pooling { get; set; }
        public string MinPoolSize { get; set; }
        public string MaxPoolSize { get; set; }
    }
}
