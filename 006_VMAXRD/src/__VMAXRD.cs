using System.Runtime.InteropServices;

namespace VMAX_RD
{
    /// <summary>
    /// The printer's event interface, the one __VMAXRD_EventProvider looks up by this id. The
    /// callers handle none of its events.
    /// </summary>
    [Guid("5ab822be-f376-4e87-a0f5-dbaedfb1e26f")]
    public interface __VMAXRD
    {
    }
}
