/*
 * Wraps a single Expired flag for a supervisor.
 */
namespace Entities.POS
{
    public class SupervisorExpired
    {
        public bool Expired { get; set; }
    }
}
