/*
 * Holds the POS session state as public static fields shared by every class derived from
 * AppRepository, plus helpers that read that state or return fixed lookup data. Callers must fill
 * fields such as companySettings and currencies before the helpers that read them run. The
 * electronic-weight helpers dereference companySettings directly, and SetCurrencies derives the
 * functional and country currencies from the list it stores. The remaining members build new
 * code/label lists for selection controls, map action types to uppercase Spanish messages, fetch
 * the server date and time through GeneralSettingsModel, and place WinForms controls into a
 * TableLayoutPanel by a 1-based cell number.
 */
using Entities;
using Entities.POS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Every member here is static, so a field set through any derived name, such as
    /// AuditRepository.company, is the same storage that AppRepository and every other subclass
    /// reads.
    /// </summary>
    public class AppRepository
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so None is 21; inserting a
        /// member before the end renumbers every later one.
        /// </summary>
        public enum ActionType
        {
            EditQuantity,
            EditDiscount,
            EditPrice,
            DeleteItems,
            PreferentialCustomer,
            NcfType,
            SaleWithoutStock,
            EndJournalWithItems,
            CancelSale,
            PutInvoiceOnHold,
            LoadInvoiceOnHold,
            CancelInvoiceOnHold,
            ProductsForm,
            InsertingWeightyProduct,
            GlobalDiscount,
            OpenCashDrawer,
            ReprintInvoice,
            InvalidateInvoice,
            EditInvoice,
            SalesReturn,
            CreditInvoice,
            None,
            EditQuantityPassword,
            EditOrderSpecifications,
            PromotionCode,
            Insert,
            Weight
        }
        /// <summary>
        /// Members take implicit values 0 through 4 in declaration order, from ReturnBonuses as 0
        /// to GiftCard as 4.
        /// </summary>
        public enum DocumentType
        {
            ReturnBonuses,
            PaymentAdvances,
            CreditNotes,
            LoyaltyCardBonuses,
            GiftCard
        }

        public static decimal PRICE_MAX = 999999999999.99M; //Precio máximo que se llenara en los campo decimales.
        /// <summary>
        /// Allows two more integer digits and four more decimal places than PRICE_MAX.
        /// </summary>
        public static decimal GROSS_PRICE_MAX = 99999999999999.999999M; //Precio máximo que se llenara en los campo decimales.
        public static decimal QUANTITY_MAX = 999999999999.99M; //Cantidad máxima en los detalles de items.

        /// <summary>
        /// GetSettings reads this field and calls SettingsRepository.SetSettings first while it is
        /// still null.
        /// </summary>
        public static Settings settings;
        public static List<Company> companies;
        public static User user;
        public static Company company;
        public static Cashier cashier;
        public static CostCenter costCenter;
        public static GeneralSettings generalSettings;
        public static CompanySettings companySettings;
        public static TicketsSettings ticketsSettings;
        public static OrdersSettings ordersSettings;
        public static SequenceSettings sequenceSettings;
        public static List<TaxClassification> taxClassifications;
        public static CashboxBalancing cashboxBalancing;
        public static Cashbox cashbox;
        /// <summary>
        /// A BindingList raises list-changed notifications, so controls bound to it see additions
        /// and removals.
        /// </summary>
        public static System.ComponentModel.BindingList<FiscalComment> fiscalComments;
        public static InvoiceHeaderTemporary invoiceHeaderTemporary;
        public static InvoiceReturn returnInProcess;
        public static DateTime invoiceDate;
        public static bool ActivateItemList;
        /// <summary>
        /// Assign through SetCurrencies so that functionalCurrency and countryCurrency stay derived
        /// from the same list.
        /// </summary>
        public static List<Currency> currencies;
        public static Currency functionalCurrency;
        public static Currency countryCurrency;
        public static List<ProductProgramSetting> productProgramSettings;

        /// <summary>
        /// Looks up by CurrencyId in the cached list, returning null when the list is unset or
        /// holds no match.
        /// </summary>
        public static Currency GetCurrency(int currencyId)
        {
            Currency currency = null;

            if (currencies != null)
            {
                currency = currencies.FirstOrDefault(c => c.CurrencyId.Equals(currencyId));
            }

            if (currency != null)
            {
                // Hands back what Clone returns for the match rather than the list element itself.
                return currency.Clone();
            }
            return null;
        }

        /// <summary>
        /// Maps an action to its uppercase Spanish label; EditQuantityPassword,
        /// EditOrderSpecifications, PromotionCode, Insert and Weight have no case and fall to the
        /// default empty string, the same result as None.
        /// </summary>
        public static string GetActionMessage(ActionType actionType)
        {
            switch (actionType)
            {
                case ActionType.PreferentialCustomer:
                    return "CLIENTE PREFERENCIAL";

                case ActionType.EditQuantity:
                    return "CAMBIAR CANTIDAD";

                case ActionType.EditDiscount:
                    return "CAMBIAR DESCUENTO";

                case ActionType.EditPrice:
                    return "CAMBIAR PRECIO";

                case ActionType.DeleteItems:
                    return "QUITAR ITEMS";

                case ActionType.NcfType:
                    return "ASIGNAR NCF";

                case ActionType.SaleWithoutStock:
                    return "VENDER SIN EXISTENCIA";

                case ActionType.EndJournalWithItems:
                    return "TERMINAR TURNO CON ITEMS EN LISTA";

                case ActionType.CancelSale:
                    return "CANCELAR VENTA EN PROCESO";

                case ActionType.PutInvoiceOnHold:
                    return "PONER FACTURA EN ESPERA";

                case ActionType.LoadInvoiceOnHold:
                    return "CARGAR FACTURA EN ESPERA";

                case ActionType.CancelInvoiceOnHold:
                    return "ANULAR FACTURA EN ESPERA";

                case ActionType.ProductsForm:
                    return "CONSULTA DE PRODUCTOS";

                case ActionType.GlobalDiscount:
                    return "DESCUENTO GLOBAL";

                case ActionType.OpenCashDrawer:
                    return "ABRIR CAJON";

                case ActionType.ReprintInvoice:
                    return "REIMPRIMIR FACTURA";

                case ActionType.InvalidateInvoice:
                    return "ANULAR FACTURA";

                case ActionType.EditInvoice:
                    return "MODIFICAR FACTURA";

                case ActionType.SalesReturn:
                    return "REALIZAR DEVOLUCION";

                case ActionType.InsertingWeightyProduct:
                    return "PRODUCTO PESADO";
                case ActionType.CreditInvoice:
                    return "FACTURA A CRÉDITO";
                case ActionType.None:
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Lazy access: SetSettings is called only while the field is null, and the field is
        /// returned as it stands afterwards, so it is still null if that call did not assign it.
        /// </summary>
        public static Settings GetSettings()
        {
            if (settings == null)
            {
                SettingsRepository.SetSettings();
            }
            return settings;
        }

        /// <summary>
        /// On an error flag or a null payload, returns a fresh default ServerDateTime instead of
        /// null, so callers get an object either way.
        /// </summary>
        public async static Task<ServerDateTime> GetServerDateTime()
        {
            Response<ServerDateTime> response = await new Models.POS.GeneralSettingsModel().GetServerDateTime();

            if (response.Error || response.ReturnedObject == null)
            {
                return new ServerDateTime();
            }

            return response?.ReturnedObject;
        }

        /// <summary>
        /// Formats the server date as year-month-day, for example 2024-03-05 style text with zero
        /// padding.
        /// </summary>
        public async static Task<string> GetServerDate()
        {
            ServerDateTime serverDateTime = await GetServerDateTime();
            return serverDateTime != null ? serverDateTime.GetDate("yyyy-MM-dd") : "";
        }

        /// <summary>
        /// Formats the server time on a 24-hour clock, so 3:07:09 PM comes out as 15:07:09.
        /// </summary>
        public async static Task<string> GetServerTime()
        {
            ServerDateTime serverDateTime = await GetServerDateTime();
            return serverDateTime != null ? serverDateTime.GetTime("HH:mm:ss") : "";
        }

        /// <summary>
        /// Maps the company setting 1, 2, 3, 4 to lengths 4, 5, 6, 7; any other value, including 0,
        /// gives 4. Throws if companySettings has not been set.
        /// </summary>
        public static int GetElectronicWeightLenght()
        {
            switch (companySettings.ElectronicWeightCodeLenght)
            {
                case 1:
                    return 4;
                case 2:
                    return 5;
                case 3:
                    return 6;
                case 4:
                    return 7;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Maps the company setting 1 to 2 and 2 to 3; every other value gives 2.
        /// </summary>
        public static int GetElectronicWeightDecimals()
        {
            switch (companySettings.ElectronicWeightDecimalsLenght)
            {
                case 1:
                    return 2;
                case 2:
                    return 3;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Same 1–4 to 4–7 mapping as the parameterless overload, but read from the given scale
        /// settings instead of companySettings.
        /// </summary>
        public static int GetElectronicWeightLenght(ScaleSettings scaleSettings)
        {
            switch (scaleSettings.ElectronicWeightCodeLenght)
            {
                case 1:
                    return 4;
                case 2:
                    return 5;
                case 3:
                    return 6;
                case 4:
                    return 7;
                default:
                    return 4;
            }
        }

        /// <summary>
        /// Same 1 to 2, 2 to 3, otherwise 2 mapping, read from the given scale settings.
        /// </summary>
        public static int GetElectronicWeightDecimals(ScaleSettings scaleSettings)
        {
            switch (scaleSettings.ElectronicWeightDecimalsLenght)
            {
                case 1:
                    return 2;
                case 2:
                    return 3;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Returns a version text and a date text joined by a newline, so a label showing it spans
        /// two lines.
        /// </summary>
        public static string GetAppVersion()
        {
            return "2.2.18" + "\n" + "27/01/2026";
        }

        /// <summary>
        /// Counts cells row by row, left to right, from 1. With 3 columns, position 5 passes ids
        /// 1–3 in row 0 and 4–5 in row 1, so the control lands at column 1, row 1. A position of 0
        /// or above RowCount × ColumnCount matches no cell and the control is not added.
        /// </summary>
        public static void PutControlInPanel(System.Windows.Forms.TableLayoutPanel tableLayoutPanel, System.Windows.Forms.Control control, int position)
        {
            int id = 0;
            // The position is stored in Tag so PutControlInPanelByTag can place the same control
            // again later without being told the position.
            control.Tag = position.ToString();
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                for (int j = 0; j < tableLayoutPanel.ColumnCount; j++)
                {
                    id++;

                    // No break follows a match, so the loops still visit the remaining cells; ids
                    // never repeat, so at most one Add happens.
                    if (id == position)
                        tableLayoutPanel.Controls.Add(control, j, i);
                }
            }
        }

        /// <summary>
        /// Same row-major, 1-based placement as PutControlInPanel, with the position read back from
        /// the control's Tag.
        /// </summary>
        public static void PutControlInPanelByTag(System.Windows.Forms.TableLayoutPanel tableLayoutPanel, System.Windows.Forms.Control control)
        {
            int id = 0;
            // A null Tag throws NullReferenceException, and text that is not an integer throws
            // FormatException, before any placement.
            int position = int.Parse(control.Tag.ToString());
            for (int i = 0; i < tableLayoutPanel.RowCount; i++)
            {
                for (int j = 0; j < tableLayoutPanel.ColumnCount; j++)
                {
                    id++;

                    if (id == position)
                        tableLayoutPanel.Controls.Add(control, j, i);
                }
            }
        }

        public static List<OrderStatus> GetOrderStatusList()
        {
            return new List<OrderStatus>(4)
            {
                new OrderStatus("Sin Facturar", "A"),
                new OrderStatus("Facturados Incompletos", "I"),
                new OrderStatus("Sin Autorizar", "E"),
                new OrderStatus("Todos", "")
            };
        }

        public static List<OrderType> GetQuotationTypeList()
        {
            return new List<OrderType>(3)
            {
                new OrderType("(Todos)", ""),
                new OrderType("1. Crédito", "1"),
                new OrderType("2. Contado", "2")
            };
        }

        public static List<OrderType> GetOrderTypeList()
        {
            return new List<OrderType>(3)
            {
                new OrderType("(Todos)", ""),
                new OrderType("Por Mayor", "S"),
                new OrderType("Al Detalle", "N")
            };
        }

        public static List<OrderStatus> GetQuotationStatusList()
        {
            return new List<OrderStatus>(5)
            {
                new OrderStatus("Todos", ""),
                new OrderStatus("Pendientes", "A"),
                new OrderStatus("Facturados Completos", "R"),
                new OrderStatus("Facturados Incompletos", "I"),
                new OrderStatus("Cancelados Incompleto", "N")
            };
        }

        public static List<ComboYesNo> GetYesNoList()
        {
            return new List<ComboYesNo>(3)
            {
                new ComboYesNo("(Todos)", -1),
                new ComboYesNo("SI", 1),
                new ComboYesNo("NO", 0)
            };
        }

        /// <summary>
        /// Returns a new BindingList on each call, so edits made by one bound control do not reach
        /// another caller's list.
        /// </summary>
        public static System.ComponentModel.BindingList<FiscalCommentType> GetFiscalCommentTypeList()
        {
            return new System.ComponentModel.BindingList<FiscalCommentType>
            {
                new FiscalCommentType("FAC", "Factura"),
                new FiscalCommentType("DEV", "Devolución")
            };
        }

        /// <summary>
        /// The empty code pairs with "Sin estilo".
        /// </summary>
        public static System.ComponentModel.BindingList<FiscalCommentStyle> GetFiscalCommentStyleList()
        {
            return new System.ComponentModel.BindingList<FiscalCommentStyle>
            {
                new FiscalCommentStyle("", "Sin estilo"),
                new FiscalCommentStyle("N", "Negrita")
            };
        }

        /// <summary>
        /// Each entry holds four strings; the third names an object such as InvoiceHeaderTemporary,
        /// Cashier, User, CostCenter or CompanySettings, and the fourth is a text such as "Caja:",
        /// empty for several entries.
        /// </summary>
        public static System.ComponentModel.BindingList<FiscalCommentIdentifier> GetFiscalCommentIdentifierList()
        {
            return new System.ComponentModel.BindingList<FiscalCommentIdentifier>
            {
                new FiscalCommentIdentifier("Dashes", "Guiones", "Dashes", ""),
                new FiscalCommentIdentifier("InvoiceTypeDescription", "Tipo de factura", "InvoiceHeaderTemporary", ""),
                new FiscalCommentIdentifier("InvoiceDate", "Fecha de factura", "InvoiceHeaderTemporary", ""),
                new FiscalCommentIdentifier("InvoiceCode", "Código de factura", "InvoiceHeaderTemporary", "FACTURA No:"),
                new FiscalCommentIdentifier("Items", "Cantidad de items", "InvoiceHeaderTemporary", "Cantidad items:"),
                new FiscalCommentIdentifier("CashboxCode", "Caja", "InvoiceHeaderTemporary", "Caja:"),
                new FiscalCommentIdentifier("Name", "Cajero", "Cashier", "Le atendio:"),
                new FiscalCommentIdentifier("SellerName", "Vendedor", "User", "Vendedor:"),
                new FiscalCommentIdentifier("TicketsCount", "Cantidad de boletas", "InvoiceHeaderTemporary", "Cantidad boletas:"),
                new FiscalCommentIdentifier("NcfMessage", "NCF mensaje", "InvoiceHeaderTemporary", ""),
                new FiscalCommentIdentifier("NCF", "NCF secuencia", "InvoiceHeaderTemporary", ""),
                new FiscalCommentIdentifier("BlankLine", "Linea en blanco", "BlankLine", ""),
                new FiscalCommentIdentifier("SignatureLine", "Linea de firma", "SignatureLine", ""),
                new FiscalCommentIdentifier("CustomerSignature", "Firma del cliente", "CustomerSignature", "Firma del cliente"),
                new FiscalCommentIdentifier("NoteOne", "Nota 1", "CompanySettings", ""),
                new FiscalCommentIdentifier("Description", "Sucursal", "CostCenter", "Sucursal:")
            };
        }

        /// <summary>
        /// Stores the list and then picks, from that same list, the first currency flagged
        /// FunctionalCurrency and the first flagged CountryCurrency; either stays null when no
        /// entry carries the flag. A null list throws ArgumentNullException from Where, unlike
        /// GetCurrency, which guards against null.
        /// </summary>
        public static void SetCurrencies(List<Currency> currencies)
        {
            AppRepository.currencies = currencies;
            functionalCurrency = AppRepository.currencies.Where(c => c.FunctionalCurrency).FirstOrDefault();
            countryCurrency = AppRepository.currencies.Where(c => c.CountryCurrency).FirstOrDefault();
        }
    }
}
