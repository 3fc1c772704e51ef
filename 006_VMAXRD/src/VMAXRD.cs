namespace VMAX_RD
{
    /// <summary>
    /// The vMax fiscal printer object. With no ActiveX control registered here, it is the printer
    /// stand-in of stubs/VMAX_RD.Printer.
    /// </summary>
    public class VMAXRD : Printer.FiscalPrinter, __VMAXRD_Event
    {
    }
}
