namespace VMAX_RD
{
    /// <summary>
    /// The .NET side of the printer's events, served by __VMAXRD_EventProvider. The callers
    /// subscribe to none of them.
    /// </summary>
    public interface __VMAXRD_Event
    {
    }
}
