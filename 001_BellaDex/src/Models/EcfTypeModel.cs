/*
 * Holds a fixed, in-memory catalogue of ten electronic fiscal document types, built once per
 * instance in the constructor and not read from the database. Each entry pairs a two-digit Code,
 * which matches the type strings used by the sequence and validation queries, with a numeric Id
 * that only some entries carry. GetAll hands out the whole list and GetForPos filters it by Id.
 * The two Get overloads look up an entry by Id or by Code, and each returns the first match in
 * list order.
 */
using System.Collections.Generic;
using System.Linq;
using MiroVia.Encf;

namespace BellaDex.Models
{
    public class EcfTypeModel
    {
        /// <summary>
        /// Entry order matters, because both Get overloads return the first match they find.
        /// </summary>
        private readonly List<EcfType> ecfTypes;
        public EcfTypeModel()
        {
            ecfTypes = new List<EcfType>
            {
                new EcfType
                {
                    // Only codes 31, 32, 44 and 45 have a non-zero Id (1 to 4). The other six
                    // entries share Id 0, which is what keeps them out of GetForPos.
                    Id = 1,
                    Code = "31",
                    Name = "Factura de Crédito Fiscal Electrónica",
                    Description = "Comprobantes fiscales electrónicos que registran las transacciones comerciales de compra y venta de bienes y/o servicios, y permiten al comprador o usuario que lo solicite, sustentar gastos y costos o crédito fiscal para efecto tributario."
                },
                new EcfType
                {
                    Id = 2,
                    Code = "32",
                    Name = "Factura de Consumo Electrónica",
                    Description = "Comprobantes fiscales electrónicos que acreditan la transferencia de bienes, la entrega en uso o la prestación de servicios a consumidores finales."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "33",
                    Name = "Nota de Débito Electrónica",
                    Description = "Documentos tributarios electrónicos que emiten los vendedores de bienes y/o prestadores de servicios para recuperar costos y gastos, tales como intereses por mora, fletes u otros, incurridos por el vendedor con posterioridad a la emisión de comprobantes fiscales. Sólo podrán ser emitidas al mismo adquiriente o usuario, para modificar comprobantes fiscales emitidos con anterioridad."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "34",
                    Name = "Nota de Crédito Electrónica",
                    Description = "Documentos electrónicos que emiten los vendedores de bienes y/o prestadores de servicios por modificaciones posteriores en las condiciones de venta originalmente pactadas, es decir, para anular operaciones, efectuar devoluciones, conceder descuentos y bonificaciones, subsanar errores o casos similares, de conformidad con los plazos establecidos por las leyes y normas tributarias."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "41",
                    Name = "Comprobante Electrónico de Compras",
                    Description = "Comprobantes fiscales electrónicos emitidos por las personas físicas y jurídicas cuando adquieran bienes o servicios de personas no registradas como contribuyentes."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "43",
                    Name = "Comprobante Electrónico para Gastos Menores",
                    Description = "Comprobantes fiscales electrónicos emitidos por las personas físicas o jurídicas para sustentar pagos realizados por su personal sean éstos efectuados en territorio dominicano o en el extranjero, y en ocasión a las actividades relacionadas al trabajo."
                },
                new EcfType
                {
                    Id = 3,
                    Code = "44",
                    Name = "Comprobante Electrónico para Regímenes Especiales",
                    Description = "Comprobantes fiscales electrónicos utilizados para facturar las transferencias de bienes o prestación de servicios exentos del ITBIS y/o ISC a las personas físicas o jurídicas acogidas a regímenes especiales de tributación mediante leyes especiales, contratos o convenios debidamente ratificados por el Congreso Nacional."
                },
                new EcfType
                {
                    Id = 4,
                    Code = "45",
                    Name = "Comprobante Electrónico Gubernamental",
                    Description = "Comprobantes fiscales electrónicos utilizados para facturar la venta de bienes o la prestación de servicios al Gobierno Central, Instituciones Descentralizadas y Autónomas, Instituciones de la Seguridad Social y cualquier entidad gubernamental que no realice una actividad comercial."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "46",
                    Name = "Comprobante Electrónico para Exportaciones",
                    Description = "Comprobantes fiscales electrónicos utilizados para reportar ventas de bienes fuera del territorio nacional utilizados por los exportadores nacionales, empresas de zonas francas y Zonas Francas Comerciales."
                },
                new EcfType
                {
                    Id = 0,
                    Code = "47",
                    Name = "Comprobante Electrónico para Pagos al Exterior",
                    Description = "Comprobantes fiscales electrónicos emitidos por concepto de pago de rentas gravadas de fuente dominicana a personas físicas o jurídicas no residentes fiscales obligadas a realizar la retención total del Impuesto sobre la Renta."
                },
            };
        }

        /// <summary>
        /// Returns the same list instance, not a copy. A caller that adds or removes entries
        /// therefore changes what every later call on this object sees.
        /// </summary>
        public List<EcfType> GetAll()
        {
            return ecfTypes;
        }

        public List<EcfType> GetForPos()
        {
            // Keeps the four entries whose Id is above zero, codes 31, 32, 44 and 45, in list
            // order.
            return ecfTypes.Where(t => t.Id > 0).ToList();
        }

        public EcfType? Get(int id)
        {
            // Six entries share Id 0, so Get(0) returns the first of them, code 33. An Id that is
            // not in the list gives null.
            return ecfTypes.FirstOrDefault(e => e.Id == id);
        }

        public EcfType? Get(string code)
        {
            // Matches Code exactly and case-sensitively: "31" finds the first entry, while " 31"
            // or "E31" gives null.
            return ecfTypes.FirstOrDefault (e => e.Code == code);
        }
    }
}
