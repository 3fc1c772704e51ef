/*
 * Holds how to reach the API: protocol, IP, port as a string, the token login email and password,
 * and the route table.
 */
namespace Entities
{
    public class Api
    {
        public Api()
        {
        }

        public string Protocol { get; set; }
        public string Ip { get; set; }
        public string Port { get; set; }
        public string TokenEmail { get; set; }
        public string TokenPassword { get; set; }
        public Routes routes { get; set; }
    }
}
