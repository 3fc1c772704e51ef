/*
 * Builds PostgreSQL statements as strings for customer data in cxc_clientes and its related
 * loyalty-card, cost-center and RNC tables. It runs them through the BaseModel helpers with the
 * settings from GetSettings. Text arguments go inside single quotes after Escape doubles any quote
 * in them, while numbers are formatted straight into the SQL. Reads share the fields list, so
 * every Customer comes back with the same column aliases. GetSetup and UpdateSetupSequence both
 * work on the cxc_set_clientes row for a company, and InsertCustomer fills new customers' defaults
 * from a CustomerSetup.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class CustomerModel
    {
        #region ENUM

        /// <summary>
        /// The callers' integer searchByCriteria is compared against these ordinals (Codigo = 0
        /// through Todas = 9), so reordering or inserting members changes what existing callers
        /// search by.
        /// </summary>
        private enum ESearchCriteria
        {
            Codigo,
            Nombre,
            RNC,
            Cedula,
            Telefonos,
            Direccion,
            Propietario,
            TarjetaPreferencial,
            RazónSocial,
            Todas
        }

        /// <summary>
        /// Ordinals StartsWith = 0, EndsWith = 1, Contains = 2 are compared against the caller's
        /// integer searchTerms, so the member order here is part of the method contract.
        /// </summary>
        private enum ESearchTerms
        {
            StartsWith,
            EndsWith,
            Contains
        }

        #endregion

        /// <summary>
        /// Carries the alias c, which every c.-prefixed column in fields and in the search
        /// conditions depends on.
        /// </summary>
        private readonly string table_name = "cxc_clientes c";

        /// <summary>
        /// The COALESCE calls keep nullable columns off the result: a customer with no card gets
        /// LoyaltyCardId 0, a missing authorization date becomes 1000-01-01, missing conditions
        /// become 0 and a missing employee code becomes an empty string.
        /// </summary>
        private readonly string fields = "c.cia_codigo as CompanyCode, " +
                                        "c.clie_codigo as CustomerCode, " +
                                        "TRIM(c.clie_telefonos) as Phones, " +
                                        "TRIM(c.clie_nombre) as Name, " +
                                        "clie_direccion as Address, " +
                                        "coalesce(c.codigo_tarjeta,0) as LoyaltyCardId, " +
                                        "c.clie_beeper as IdentificationCard, " +
                                        "c.clie_cedula as Rnc, " +
                                        "c.clie_descuento as DiscountPercent, " +
                                        "c.clie_tpncf as NcfType, " +
                                        "COALESCE(c.clie_condiciones,0)::INTEGER AS CreditConditions, " +
                                        "c.clie_ciudad AS CityName, " +
                                        "c.clie_razonsocial AS BusinessName, " +
                                        "c.clie_status AS Status, " +
                                        "c.clie_limite AS CreditLimit, " +
                                        "c.clie_balance AS Balance, " +
                                        "COALESCE(c.clie_fauto, '1000-01-01') as AuthorizationDate, " +
                                        "c.clie_autoriza::text AS AuthorizationType, " +
                                        "c.clie_credito AS ClosedCredit, " +
                                        "c.cobr_codigo as DebtCollectorCode, " +
                                        "c.clie_propietario as PropietaryName, " +
                                        "c.vend_codigo as SellerCode, " +
                                        "c.clie_fax as FaxNumber, " +
                                        "c.clie_mail as CustomerEmail, " +
                                        "TRIM(COALESCE(c.clie_empcod, '')) as EmployeeCode";

        /// <summary>
        /// Doubles each single quote so the value can sit inside a one-level SQL literal, for
        /// example ab'c becomes ab''c; null stays null and concatenates as empty text.
        /// </summary>
        private static string Escape(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Quadruples quotes for values nested two literal levels deep, as in the FN_EDITAR call:
        /// ab'c becomes ab''''c, which the outer literal reduces to ab''c and the inner one to
        /// ab'c.
        /// </summary>
        private static string EscapeNested(string value) => value?.Replace("'", "''''");

        /// <summary>
        /// Searches the company's customers that have a cost-center row, filtering one column
        /// chosen by searchByCriteria, or every searchable column for Todas, with a LIKE pattern
        /// chosen by searchTerms.
        /// </summary>
        public async Task<Response<Customer>> GetAll(string companyCode, string searchValue, string costCenterCode, int searchByCriteria, int searchTerms)
        {
            string where = "";
            string where_like = "";

            // searchValue must not be null because Trim is called on it; it is escaped once here
            // and then reused in every pattern below.
            searchValue = Escape(searchValue.Trim());

            // The inner join drops customers with no cxc_clientes_centro row, and when no cost
            // center is given a customer appears once per matching cost-center row.
            string sql = "SELECT " + fields + " FROM " + table_name +
            " INNER JOIN cxc_clientes_centro cn ON (c.cia_codigo = cn.cia_codigo AND c.clie_codigo = cn.clie_codigo) WHERE c.cia_codigo = '" + Escape(companyCode) + "' ";

            // An empty costCenterCode skips the cost-center filter and searches across all of
            // them.
            if (costCenterCode != "")
            {
                sql = sql + " AND cn.numcen = '" + Escape(costCenterCode) + "'";
            }

            // Maps the criterion to the column or expression the LIKE is applied to; Todas is left
            // to the default branch and handled separately below.
            switch (searchByCriteria)
            {
                case (int)ESearchCriteria.Codigo:
                    where = "c.clie_codigo";
                    break;
                case (int)ESearchCriteria.Nombre:
                    where = "c.clie_nombre";
                    break;
                case (int)ESearchCriteria.RNC:
                    where = "c.clie_cedula";
                    break;
                case (int)ESearchCriteria.Cedula:
                    where = "c.clie_beeper";
                    break;
                case (int)ESearchCriteria.Telefonos:
                    where = "c.clie_telefonos";
                    break;
                case (int)ESearchCriteria.Direccion:
                    where = "c.clie_direccion";
                    break;
                case (int)ESearchCriteria.Propietario:
                    where = "c.clie_propietario";
                    break;
                // The card criterion compares the card's id_tarjeta found through a correlated
                // subquery, not the numeric codigo_tarjeta stored on the customer.
                case (int)ESearchCriteria.TarjetaPreferencial:
                    where = "(SELECT tp.id_tarjeta FROM CXC_TARJETA_PREF tp WHERE tp.cia_codigo = c.cia_codigo AND tp.codigo = c.codigo_tarjeta)";
                    break;
                case (int)ESearchCriteria.RazónSocial:
                    where = "c.clie_razonsocial";
                    break;
                default:
                    break;
            }

            // Example: Nombre (1) with StartsWith (0) and input ' ab'c ' yields " AND
            // c.clie_nombre LIKE 'ab''c%' ORDER BY c.clie_nombre  LIMIT 300".
            switch (searchTerms)
            {
                case (int)ESearchTerms.StartsWith:
                    where_like = " LIKE '" + searchValue + "%'";
                    break;
                case (int)ESearchTerms.Contains:
                    where_like = " LIKE '%" + searchValue + "%'";
                    break;
                case (int)ESearchTerms.EndsWith:
                    where_like = " LIKE '%" + searchValue + "'";
                    break;
                default:
                    break;
            }

            // Apart from Todas, the single condition is added and the same column or expression is
            // used for the ordering.
            if (searchByCriteria != (int)ESearchCriteria.Todas)
            {
                sql = sql + (where.Trim() != "" ? " AND " : "") + where;
                sql += (where_like.Trim() != "" ? where_like : "");

                sql = sql + " ORDER BY " + where + " ";
            }
            else
            {
                // Todas ORs the same pattern across seven customer columns plus card ids from
                // CXC_TARJETA_PREF for this company; business name is not among them, and no ORDER
                // BY is added.
                switch (searchTerms)
                {
                    case (int)ESearchTerms.StartsWith:
                        sql = sql + " AND (c.CLIE_CODIGO LIKE '" + searchValue + "%' " +
                        " OR c.clie_nombre LIKE '" + searchValue + "%' " +
                        "OR c.clie_cedula LIKE '" + searchValue + "%' " +
                        " OR c.clie_beeper LIKE '" + searchValue + "%' " +
                        "OR c.clie_telefonos LIKE '" + searchValue + "%' " +
                        " OR c.clie_direccion LIKE '" + searchValue + "%' " +
                        "OR c.clie_propietario LIKE '" + searchValue + "%' " +
                        " OR c.codigo_tarjeta IN (SELECT CODIGO FROM CXC_TARJETA_PREF WHERE CIA_CODIGO='" + Escape(companyCode) + "' AND ID_TARJETA LIKE '" + searchValue + "%'))";
                        break;
                    case (int)ESearchTerms.EndsWith:
                        sql = sql + " AND (c.CLIE_CODIGO LIKE '%" + searchValue + "' " +
                        " OR c.clie_nombre LIKE '%" + searchValue + "' " +
                        "OR c.clie_cedula LIKE '%" + searchValue + "' " +
                        " OR c.clie_beeper LIKE '%" + searchValue + "' " +
                        "OR c.clie_telefonos LIKE '%" + searchValue + "' " +
                        " OR c.clie_direccion LIKE '%" + searchValue + "' " +
                        "OR c.clie_propietario LIKE '%" + searchValue + "' " +
                        " OR c.codigo_tarjeta IN (SELECT CODIGO FROM CXC_TARJETA_PREF WHERE CIA_CODIGO='" + Escape(companyCode) + "' AND ID_TARJETA LIKE '%" + searchValue + "'))";
                        break;
                    case (int)ESearchTerms.Contains:
                        sql = sql + " AND (c.CLIE_CODIGO LIKE '%" + searchValue + "%' " +
                        " OR c.clie_nombre LIKE '%" + searchValue + "%' " +
                        "OR c.clie_cedula LIKE '%" + searchValue + "%' " +
                        " OR c.clie_beeper LIKE '%" + searchValue + "%' " +
                        "OR c.clie_telefonos LIKE '%" + searchValue + "%' " +
                        " OR c.clie_direccion LIKE '%" + searchValue + "%' " +
                        "OR c.clie_propietario LIKE '%" + searchValue + "%' " +
                        " OR c.codigo_tarjeta IN (SELECT CODIGO FROM CXC_TARJETA_PREF WHERE CIA_CODIGO='" + Escape(companyCode) + "' AND ID_TARJETA LIKE '%" + searchValue + "%'))";
                        break;
                    default:
                        break;
                }
            }

            // Caps every search at 300 rows whichever branch built the condition.
            sql += " LIMIT 300";

            return await BaseModel.GetList<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Looks up one customer by company and code without the cost-center join, so it also finds
        /// customers that GetAll cannot return.
        /// </summary>
        public async Task<Response<Customer>> Get(string companyCode, string customerCode)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + Escape(companyCode) + "' AND clie_codigo = '" + Escape(customerCode) + "'";

            return await BaseModel.Get<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Matches on the card's text id_tarjeta, while GetPreferencialCustomerById matches the
        /// numeric codigo that customers reference through codigo_tarjeta.
        /// </summary>
        public async Task<Response<Customer>> GetPreferencialCustomerByCode(string companyCode, string loyaltyCardCode)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + "  INNER JOIN CXC_TARJETA_PREF T on t.cia_codigo = c.cia_codigo and c.codigo_tarjeta = t.codigo " +
                " WHERE c.cia_codigo = '" + Escape(companyCode) + "' AND t.id_tarjeta = '" + Escape(loyaltyCardCode) + "'";

            return await BaseModel.Get<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// The integer id is formatted directly into the SQL, so only the quoted company code needs
        /// escaping.
        /// </summary>
        public async Task<Response<Customer>> GetPreferencialCustomerById(string companyCode, int loyaltyCardId)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + "  INNER JOIN CXC_TARJETA_PREF T on t.cia_codigo = c.cia_codigo and c.codigo_tarjeta = t.codigo " +
                " WHERE c.cia_codigo = '" + Escape(companyCode) + "'" +
                string.Format(" AND t.codigo = {0}", loyaltyCardId);

            return await BaseModel.Get<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Lists customers tied to a card through CXC_CLIENTE_TARPREF; only CustomerCode is
        /// selected, so other Customer properties keep their default values.
        /// </summary>
        public async Task<Response<Customer>> GetPreferencialCustomerRelated(string companyCode, int loyaltyCardId)
        {
            string sql = "SELECT c.clie_codigo as CustomerCode FROM CXC_CLIENTE_TARPREF t " +
                " INNER JOIN " + table_name + " on c.cia_codigo = t.cia_codigo AND c.clie_codigo = t.clie_codigo " +
                " WHERE c.cia_codigo = '" + Escape(companyCode) + "'" +
                string.Format(" AND t.codigo_tarpref = {0}", loyaltyCardId);

            return await BaseModel.GetList<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Delegates the overdue-invoice check to fn_valida_facturas_vencidas and returns its
        /// message as ValidationMessage; newInvoice is cast to smallint.
        /// </summary>
        public async Task<Response<Customer>> ValidateOverdueBills(string companyCode, string customerCode, DateTime cashierWorkingDate, int newInvoice)
        {
            // The ::date cast drops the time part of the formatted value, leaving just the working
            // day.
            string sql = "SELECT x_mensaje AS ValidationMessage FROM fn_valida_facturas_vencidas('" + Escape(companyCode) + "'::varchar,'" + Escape(customerCode) + "'::varchar," +
                string.Format("'{0}'::date,{1}::smallint)", cashierWorkingDate.Date.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), newInvoice);

            return await BaseModel.Get<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Adds the invoice amount to the customer's balance and clears clie_fauto in the same
        /// statement.
        /// </summary>
        public async Task<Response<Customer>> UpdateBalance(string companyCode, InvoiceHeaderTemporary invoice)
        {
            string sql = string.Format("UPDATE cxc_clientes SET clie_fauto = NULL, clie_balance = clie_balance + {0}", invoice.Amount);

            // For authorization type 3, clie_autoriza is also set to 2.
            if (invoice.AuthorizationType.Equals(3))
            {
                sql += ", clie_autoriza = 2";
            }

            sql +=
                " WHERE cia_codigo = '" + Escape(companyCode) + "' " +
                " AND clie_codigo = '" + Escape(invoice.CustomerCode) + "';";

            return await BaseModel.Update<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Subtracts the credit note amount from the balance and records its date in clie_fup and
        /// its amount in clie_mup, keyed by the note's own company and customer codes.
        /// </summary>
        public async Task<Response<Customer>> UpdateBalance(CreditNote creditNote)
        {
            string sql = "UPDATE cxc_clientes" +
                string.Format(" SET clie_balance = clie_balance - {0},", creditNote.Amount) +
                " clie_fup = '" + creditNote.DocumentDate.ToString("yyyy-MM-dd") + "'," +
                string.Format(" clie_mup = {0}", creditNote.Amount) +
                   " WHERE cia_codigo = '" + Escape(creditNote.CompanyCode) + "' " +
                   " AND clie_codigo = '" + Escape(creditNote.CustomerCode) + "';";

            return await BaseModel.Update<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Overwrites the stored phone text for one customer, identified by company and customer
        /// code.
        /// </summary>
        public async Task<Response<Customer>> UpdatePhone(Customer customer)
        {
            string sql = "UPDATE cxc_clientes SET clie_telefonos = '" + Escape(customer.Phones) + "'" +
                   " WHERE cia_codigo = '" + Escape(customer.CompanyCode) + "' " +
                   " AND clie_codigo = '" + Escape(customer.CustomerCode) + "';";

            return await BaseModel.Update<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Each non-empty argument adds an AND filter: rnc must match exactly, while name and phone
        /// match anywhere in the text; with all three empty every row with a non-empty rnc is
        /// returned.
        /// </summary>
        public async Task<Response<CustomerRnc>> GetCustomerRnc(string rnc = "", string socialReason = "", string phone = "")
        {
            string sql =
                "SELECT rnc as RNC, nombre as Name, direccion as Address, telefono as Phone, tipo_ncf as NcfTypeId FROM cxc_rnc_clientes WHERE rnc != ''";

            if (!string.IsNullOrEmpty(rnc))
            {
                sql += " AND rnc = '" + Escape(rnc) + "'";
            }

            if (!string.IsNullOrEmpty(socialReason))
            {
                sql += " AND nombre LIKE '%" + Escape(socialReason) + "%'";
            }

            if (!string.IsNullOrEmpty(phone))
            {
                sql += " AND telefono LIKE '%" + Escape(phone) + "%'";
            }

            sql += ";";

            return await BaseModel.GetList<CustomerRnc>(GetSettings(), sql);
        }

        /// <summary>
        /// Both sides are trimmed so padding stored in clie_telefonos does not block a match; phone
        /// must not be null.
        /// </summary>
        public async Task<Response<Customer>> GetByPhone(string companyCode, string phone)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + Escape(companyCode) + "' AND TRIM(clie_telefonos) = '" + Escape(phone.Trim()) + "'";

            return await BaseModel.Get<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Reads the company's defaults for new customers and its customer sequence from
        /// cxc_set_clientes.
        /// </summary>
        public async Task<Response<CustomerSetup>> GetSetup(string companyCode)
        {

            // FOR UPDATE locks the setup row for the rest of the enclosing transaction, which
            // matters when Sequence is read here and written back through UpdateSetupSequence.
            string sql =
            "SELECT cia_codigo as CompanyCode" +
            ", sec_clientes as Sequence" +
            ", id_pais as CountryId" +
            ", id_ciudad as CityId" +
            ", id_provincia as StateId" +
            ", id_sector as SectorId" +
            ", zon_auto as AreaCode" +
            ", tip_auto as ReceivableTypeCode" +
            ", ven_auto as SellerCode" +
            ", cob_auto as CollectorCode" +
            ", lim_auto as CreditLimit" +
            ", cond_auto as Conditions" +
            ", tippre_auto as PriceType" +
            ", ncf_auto as NcfType" +
            " FROM cxc_set_clientes" +
            " WHERE cia_codigo = '" + Escape(companyCode) + "' FOR UPDATE;";

            return await BaseModel.Get<CustomerSetup>(GetSettings(), sql);
        }

        /// <summary>
        /// Writes the given sequence value as is, with no increment here; RETURNING * sends back
        /// the updated row under its raw column names.
        /// </summary>
        public async Task<Response<CustomerSetup>> UpdateSetupSequence(double sequence, string companyCode)
        {
            string sql =
            " UPDATE cxc_set_clientes" +
            string.Format(" SET sec_clientes = {0}", sequence) +
            " WHERE cia_codigo = '" + Escape(companyCode) + "' RETURNING *;";

            return await BaseModel.Update<CustomerSetup>(GetSettings(), sql);
        }

        /// <summary>
        /// Calls FN_EDITAR with, in order, the table name, a SET list, two empty strings, a
        /// condition, an insert column list, an insert value list and two more empty strings. Each
        /// text piece uses EscapeNested because it sits inside a quoted argument.
        /// </summary>
        public async Task<Response<Customer>> InsertCustomer(Customer customer, CustomerSetup customerSetup)
        {
            string table_name = "cxc_clientes";

            string insert_fields = "cia_codigo, clie_codigo, clie_nombre, clie_telefonos, clie_mail, clie_direccion, id_pais, id_ciudad, id_provincia, id_sector, vend_codigo, cobr_codigo, tipo_cxc, clie_tpncf, clie_limite, clie_condiciones, zona_codigo, clie_credito, clie_status, clie_precio, clie_beeper, clie_cedula, clie_ciudad";

            // A condition that matches no row.
            string where = "1 = 2";

            // Name, Phones, CustomerEmail, Address and the setup's text codes are trimmed here, so
            // none of them may be null.
            string update_set =
            " clie_nombre = ''" + EscapeNested(customer.Name.Trim()) + "''" +
            ", clie_telefonos = ''" + EscapeNested(customer.Phones.Trim()) + "''" +
            ", clie_mail = ''" + EscapeNested(customer.CustomerEmail.Trim()) + "''" +
            ", clie_direccion = ''" + EscapeNested(customer.Address.Trim()) + "''," +
            String.Format(" id_pais = {0},", customerSetup.CountryId) +
            String.Format(" id_ciudad = {0},", customerSetup.CityId) +
            String.Format(" id_provincia = {0},", customerSetup.StateId) +
            String.Format(" id_sector = {0},", customerSetup.SectorId) +
            " vend_codigo = ''" + EscapeNested(customerSetup.SellerCode.Trim()) + "''" +
            ", cobr_codigo = ''" + EscapeNested(customerSetup.CollectorCode.Trim()) + "''" +
            ", tipo_cxc = ''" + EscapeNested(customerSetup.ReceivableTypeCode.Trim()) + "''" +
            ", clie_tpncf = ''" + customerSetup.NcfType.ToString() + "''," +
            String.Format(" clie_limite = {0},", customerSetup.CreditLimit) +
            String.Format(" clie_condiciones = {0},", customerSetup.Conditions) +
            " zona_codigo = ''" + EscapeNested(customerSetup.AreaCode.Trim()) + "''" +
            ", clie_precio = ''" + EscapeNested(customerSetup.PriceType.Trim()) + "''";

            // Values are positional against insert_fields (23 each). The literals N and S fill
            // clie_credito and clie_status. clie_tpncf gets the setup's NcfType only when the
            // customer has a non-blank Rnc, otherwise an empty string.
            string insert_set = "''" + EscapeNested(customer.CompanyCode) + "''" +
            ",''" + EscapeNested(customer.CustomerCode) + "''" +
            ",''" + EscapeNested(customer.Name.Trim()) + "''" +
            ",''" + EscapeNested(customer.Phones.Trim()) + "''" +
            ",''" + EscapeNested(customer.CustomerEmail.Trim()) + "''" +
            ",''" + EscapeNested(customer.Address.Trim()) + "''," +
            String.Format(" {0},", customerSetup.CountryId) +
            String.Format(" {0},", customerSetup.CityId) +
            String.Format(" {0},", customerSetup.StateId) +
            String.Format(" {0},", customerSetup.SectorId) +
            " ''" + EscapeNested(customerSetup.SellerCode.Trim()) + "''" +
            ",''" + EscapeNested(customerSetup.CollectorCode.Trim()) + "''" +
            ",''" + EscapeNested(customerSetup.ReceivableTypeCode.Trim()) + "''" +
            ",''" + (string.IsNullOrEmpty(customer.Rnc?.Trim()) ? string.Empty : customerSetup.NcfType.ToString()) + "''," +
            String.Format(" {0},", customerSetup.CreditLimit) +
            String.Format(" {0}," + "", customerSetup.Conditions) +
            " ''" + EscapeNested(customerSetup.AreaCode.Trim()) + "'', ''N'', ''S''" +
            ",''" + EscapeNested(customerSetup.PriceType.Trim()) + "''" +
            ",''" + EscapeNested(customer.IdentificationCard.Trim()) + "''" +
            ",''" + EscapeNested(customer.Rnc?.Trim()) + "''" +
            ",''" + EscapeNested(customer.CityName.Trim()) + "''";

            // The doubled quotes written around each value become single quotes once the outer
            // literal is read, giving quoted values inside the SET and VALUES text.
            string sql = "SELECT" + " FN_EDITAR(" + "'" + table_name + "'" + "," + "'" + update_set + "'" + ", '' " + ", '' " + ",'" + where + "'" + ",'" + insert_fields + "'" + ",'" + insert_set + "'" + ",'',''" + ")";

            return await BaseModel.Insert<Customer>(GetSettings(), sql);
        }

        /// <summary>
        /// Adds the customer–cost-center row that the inner join in GetAll needs before the
        /// customer can be found by that search.
        /// </summary>
        public async Task<Response<Customer>> InsertCustomerCostCenter(string companyCode, string customerCode, string costCenterCode)
        {
            string sql = string.Format("INSERT INTO cxc_clientes_centro (clie_codigo, cia_codigo, numcen) VALUES('{0}','{1}','{2}')", Escape(customerCode), Escape(companyCode), Escape(costCenterCode));

            return await BaseModel.Insert<Customer>(GetSettings(), sql);
        }
    }
}
