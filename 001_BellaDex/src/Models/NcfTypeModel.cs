/*
 * Holds a fixed in-memory catalog of fiscal document types, built once in the constructor, and
 * looks entries up by numeric Id or by two-digit Code. The Id doubles as a selector: GetForPos
 * returns only entries with a positive Id, and every other entry shares Id 0. Code "02" appears
 * twice, so lookups by code and by id can reach different entries for the same code.
 */
using BellaDex.Helpers;
using MiroVia;
using MiroVia.Ncf;
using System.Collections.Generic;
using System.Linq;

namespace BellaDex.Models
{
    public class NcfTypeModel
    {
        /// <summary>
        /// Built once per instance and never changed here afterwards. The same list object is
        /// handed out by GetAll.
        /// </summary>
        private readonly List<NcfType> ecfTypes;

        public NcfTypeModel()
        {
            ecfTypes = new List<NcfType>
            {
                new NcfType
                {
                    // Positive ids (1 to 5) mark the five entries GetForPos returns: 01, 02, 14,
                    // 15 and the second 02. The other seven entries all use Id 0.
                    Id = 1,
                    Code = "01",
                    Name = "Factura de Crédito Fiscal",
                    Description = "Registran las transacciones comerciales de compra y venta de bienes y/o los que prestan algún " +
                                  "servicio. Permiten al comprador o usuario que lo solicite sustentar gastos y costos del ISR o " +
                                  "créditos del ITBIS."
                },
                new NcfType
                {
                    Id = 2,
                    Code = "02",
                    Name = "Factura de Consumo",
                    Description = "Acreditan la transferencia de bienes, la entrega en uso o la prestación de servicios a " +
                                  "consumidores finales. No poseen efectos tributarios, es decir, que no podrán ser utilizados " +
                                  "para créditos en el ITBIS y/o reducir gastos y costos del ISR."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "03",
                    Name = "Nota de Débito",
                    Description = "Documentos que emiten los vendedores de bienes y/o los que prestan servicios para recuperar costos y gastos, " +
                                  "como; intereses por mora, fletes u otros, después de emitido el comprobante fiscal. Sólo podrán ser " +
                                  "emitidas al mismo adquiriente o usuario para modificar comprobantes emitidos con anterioridad."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "04",
                    Name = "Nota de Crédito",
                    Description = "Documentos que emiten los vendedores de bienes y/ o prestadores de servicios por modificaciones posteriores " +
                                  "venta en las condiciones de originalmente pactadas, es decir, para anular operaciones, efectuar " +
                                  "devoluciones, conceder descuentos y bonificaciones, corregir errores o casos similares."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "11",
                    Name = "Comprobante de Compras",
		              Description = "Documentos emitido por las personas físicas o jurídicas cuando adquieran bienes o servicios " +
                                  "de personas no registradas como contribuyentes o que sean autorizados mediante norma general."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "12",
                    Name = "Comprobante de Registro Único de Ingresos",
                    Description = "Documento utilizado para registrar un resumen de las transacciones diarias realizadas por las personas físicas " +
                                  "o jurídicas a consumidores finales, concentradas fundamentalmente en productos o servicios exentos del ITBIS."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "13",
                    Name = "Comprobante para Gastos Menores",
                    Description = "Son aquellos comprobantes emitidos por las personas físicas o jurídicas para sustentar pagos realizados " +
                                  "por su personal, sean estos efectuados en territorio dominicano o en el extranjero y en ocasión a las " +
                                  "actividades relacionadas al trabajo, tales como: consumibles, pasajes, transporte público, tarifas de " +
                                  "estacionamiento y Peajes."
                },
                new NcfType
                {
                    Id = 3,
                    Code = "14",
                    Name = "Comprobante para Regímenes Especiales",
                    Description = "Son utilizados para facturar las ventas de bienes o prestación de servicios exentos del ITBIS o ISC a personas físicas " +
                                  "o jurídicas acogidas a regímenes especiales de tributación, mediante leyes especiales, contratos o convenios " +
                                  "debidamente ratificados por el Congreso Nacional."
                },
                new NcfType
                {
                    Id = 4,
                    Code = "15",
                    Name = "Comprobante Gubernamental",
                    Description = "Son utilizados para facturar la venta de bienes y la prestación de servicios al Gobierno Central, Instituciones " +
                                  "Descentralizadas y Autónomas, Instituciones de Seguridad Social V cualquier entidad gubernamental que no " +
                                  "realice una actividad comercial."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "16",
                    Name = "Comprobante para Exportaciones",
                    Description = "Son utilizados por los exportadores nacionales; zonas francas comerciales e industriales para reportar las " +
                                  "ventas de bienes fuera del territorio nacional."
                },
                new NcfType
                {
                    Id = 0,
                    Code = "17",
                    Name = "Comprobante para Pagos al Exterior",
                    Description = "Son emitidos por concepto de pago de rentas gravadas de fuente dominicana a personas físicas o jurídicas " +
                                  "no residentes fiscales. Al emitir este documento se debe realizar la retención total del Impuesto Sobre " +
                                  "la Renta, de conformidad a los artículos 297 y 305 del Código Tributario."
                }
                ,
                new NcfType
                {
                    Id = 5,
                    Code = "02",
                    Name = "Unico Ingreso",
                    Description = "Unico Ingreso"
                }
            };
        }

        public List<NcfType> GetAll()
        {
            // Returns the internal list itself, so additions or removals by a caller change what
            // later calls on this instance see.
            return ecfTypes;
        }

        public List<NcfType> GetForPos()
        {
            // Builds a new list of the entries with Id above zero, in declaration order: codes 01,
            // 02, 14, 15 and then 02 again (Id 5).
            return ecfTypes.Where(t => t.Id > 0).ToList();
        }

        public NcfType Get(int id)
        {
            // Returns the first entry with the id, or the default when none matches. Because seven
            // entries share Id 0, Get(0) always returns the first of them, code "03".
            return ecfTypes.FirstOrDefault(e => e.Id.Equals(id));
        }

        public NcfType Get(string code)
        {
            // Compares codes with case-sensitive ordinal equality, so "1" does not match "01". For
            // "02" it always returns the Id 2 entry, which leaves the Id 5 entry reachable only
            // through Get(5), GetAll or GetForPos.
            return ecfTypes.FirstOrDefault(e => e.Code.Equals(code));
        }
    }
}
