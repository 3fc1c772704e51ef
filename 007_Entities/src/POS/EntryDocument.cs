using System;


namespace Entities.POS
{
    /// <summary>
    /// Three holders of a reserved quantity, each with a single double.
    /// </summary>
    public class OrdersReserved
    {

        public double Quantity { get; set; }

    }

    public class MerchandiseReserved
    {

        public double Quantity { get; set; }

    }

    public class InvoiceReserved
    {
        public double Quantity { get; set; }
    }


}
