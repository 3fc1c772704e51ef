/*
 * Implements VMAX_RD.__VMAXRD in a class that only stores the AxVMAXRD instance passed to its
 * constructor.
 */
namespace AxVMAX_RD {


    /// <summary>
    /// With ClassInterfaceType.None, COM gets no generated class interface and sees only the
    /// implemented interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVMAXRDEventMulticaster : VMAX_RD.__VMAXRD {
        
        private AxVMAXRD parent;
        
        public AxVMAXRDEventMulticaster(AxVMAXRD parent) {
            this.parent = parent;
        }
    }
}
