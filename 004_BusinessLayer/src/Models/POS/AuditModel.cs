/*
 * Writes audit and sales records as literal SQL text: a log row in sis_bitacora, a
 * cancelled-invoice row in bitacora_fact_canceladas, and one multi-row insert of card payments
 * into vtas.facturas_tarjetas. It also calls vtas.fn_actualiza_impuestos_vtas for a document. Text
 * values go through EscapeLiteral and are wrapped in quotes, and each statement goes to BaseModel
 * with the settings from AppRepository.GetSettings. No state is kept between calls.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using System.Collections.Generic;
using BusinessLayer.Repositories.POS;
using System;
using System.Globalization;

namespace BusinessLayer.Models.POS
{
  public class AuditModel
  {
    private static string EscapeLiteral(object value) => value?.ToString().Replace("'", "''");

    public async Task<Response<Audit>> InsertAudit(Audit audit)
    {
      // Only the date part goes into fecha, as yyyy-MM-dd. The time is stored separately in hora
      // as whatever string Hour holds.
      string query = $"INSERT INTO sis_bitacora (cia_codigo, tabla, programa, accion, fecha, hora, usuario, usuarion, codigo, nombre, numcen) VALUES('{EscapeLiteral(audit.CompanyCode)}','{EscapeLiteral(audit.TableName)}','{EscapeLiteral(audit.ProgramName)}','{EscapeLiteral(audit.Action)}','{audit.Date.ToString("yyyy-MM-dd")}','{EscapeLiteral(audit.Hour)}','{EscapeLiteral(audit.UserLogin)}','{EscapeLiteral(audit.UserName)}','{EscapeLiteral(audit.DocumentCode)}','{EscapeLiteral(audit.CustomerName)}','{EscapeLiteral(audit.CostCenterCode)}');";

      return await BaseModel.Insert<Audit>(AppRepository.GetSettings(), query, true);
    }

    public async Task<Response<Audit>> UpdateTaxSummary(Audit audit)
    {
      // The ::varchar casts fix the argument types for the PostgreSQL function. The function's
      // result row is read back through BaseModel.Get as an Audit.
      string query = $"SELECT * FROM vtas.fn_actualiza_impuestos_vtas('{EscapeLiteral(audit.CompanyCode)}'::varchar, '{EscapeLiteral(audit.DocumentCode)}'::varchar, '{EscapeLiteral(audit.CostCenterCode)}'::varchar);";

      return await BaseModel.Get<Audit>(AppRepository.GetSettings(), query, true);
    }

    public async Task<Response<PaymentDetail>> InsertInvoiceCards(int invoiceId, List<PaymentDetail> paymentDetails)
    {
      // Builds a single VALUES list so that all card payments are inserted in one statement. Each
      // tuple carries invoiceId as mov_secuencia and the literal false for digitada.
      string values = "";

      foreach (var item in paymentDetails)
      {
        // A comma goes before every tuple except the first. For example, two payments on invoice 7
        // give " (7,250,'A','11',1,false), (7,100,'B','22',2,false)". Amount and CardTypeId are
        // written without quotes.
        if (values != string.Empty)
        {
          values += ",";
        }

        values += $" ({invoiceId},{item.Amount},'{EscapeLiteral(item.CardTypeName)}','{EscapeLiteral(item.DocumentNumber)}',{item.CardTypeId},false)";
      }

      string query = $"INSERT INTO vtas.facturas_tarjetas (mov_secuencia, monto, nombre_tipo, numero_tarjeta, tipo_tarjeta, digitada) VALUES {values};";

      return await BaseModel.InsertList<PaymentDetail>(AppRepository.GetSettings(), query, true);
    }

    public async Task<Response<Audit>> InsertCanceledInvoiceAudit(Audit audit, InvoiceHeaderTemporary invoice, Supervisor supervisor)
    {
      // The timestamp uses a 12-hour clock with an AM/PM marker under the invariant culture, so
      // 14:05:09 is written as 02:05:09 PM. The motivo column is filled from CustomerName, and
      // items holds the count of invoice detail lines.
      string query = $"INSERT INTO bitacora_fact_canceladas (cia_codigo, fecha_hora, usua_login, motivo, caja_cod, caje_codigo, secuencia_cuadre, monto, spv_clave, items, usua_item) VALUES('{EscapeLiteral(audit.CompanyCode)}','{audit.Date.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)}','{EscapeLiteral(audit.UserLogin)}','{EscapeLiteral(audit.CustomerName)}','{EscapeLiteral(invoice.CashboxCode)}','{EscapeLiteral(invoice.CashierCode)}','{invoice.CashboxBalancingSequence}','{invoice.Amount}','{EscapeLiteral(supervisor.Password)}','{invoice.Details.Count.ToString()}','{audit.UserId}');";

      return await BaseModel.Insert<Audit>(AppRepository.GetSettings(), query, true);
    }
  }
}
