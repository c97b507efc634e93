/*
 * Looks up a product code for a worksheet row and, when a product is found, writes the code onto
 * the row and asks the worksheet service to remap the row's product details. A lookup starts
 * either through a direct call to LookupProduct or when a row reports a change to its ProductCode
 * through RowPropertyChangedHandler. LookupProduct builds a query limited to the header's customer
 * and supplier and passes it, with the typed filter, to the inherited DoLookup. It then either
 * raises ProductUpdated alone or hands the result to UpdateProduct. The m_Updating flag is shared
 * by these calls so that no lookup starts while another is running.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.WorksheetEditor
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.WorksheetService;

    public class ProductLookupController
        : LookupSingleSequoiaEntityBase<IProductCodeLookup>, IProductLookupController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set for the whole of LookupProduct. UpdateProduct assigns ProductCode on the row, so a
        /// row that raises PropertyChanged for it would call back into LookupProduct; this flag
        /// makes that nested call return at once.
        /// </summary>
        private bool m_Updating;

        /// <summary>
        /// Obtained once from the factory in the constructor and used by UpdateProduct to remap a
        /// row after a product is chosen.
        /// </summary>
        private IWorksheetServiceClient m_WorksheetService;

        protected override string LookupTitle
        {
            get
            {
                return Properties.Resources.ProductLookupDialogTitle;
            }
        }

        protected override string LookupDescription
        {
            get
            {
                return Properties.Resources.ProductLookupDialogDescription;
            }
        }

        protected override string[] LookupFilterColumns
        {
            get
            {
                // Only the ProductCode column is offered as a filter column in the lookup dialog.
                return new[] { "ProductCode" };
            }
        }

        protected override string LookupGridBuilderName
        {
            get
            {
                return "grid://IProductCodeLookupSequoiaEntityLookupGrid";
            }
        }

        protected IMessageBoxService MessageBoxService { get; private set; }

        public ProductLookupController(
                ISequoiaEntityLookupService lookupService,
                ILookupDialogService lookupDialogService,
                IMessageBoxService messageBoxService,
                IServiceClientFactory serviceClientFactory)
            : base(lookupService, lookupDialogService)
        {
            // The services go to the base constructor and are also assigned to the LookupService
            // and LookupDialogService properties here.
            this.LookupService = lookupService;
            this.LookupDialogService = lookupDialogService;
            this.MessageBoxService = messageBoxService;
            this.m_WorksheetService = serviceClientFactory.GetServiceClient<IWorksheetServiceClient>();
        }

        public void LookupProduct(string filter, Header worksheetHeader, Row worksheetRow, bool alwaysShowDialog)
        {
            // No lookup is made while one is already running or when the header ignores the
            // product catalogue, and in both cases ProductUpdated is not raised.
            if (this.m_Updating || worksheetHeader.IgnoreProductCatalogue)
            {
                return;
            }

            this.m_Updating = true;
            try
            {
                var filterBuilder = new StringBuilder();

                // Values are wrapped in single quotes, so EscapeFilterValue doubles any embedded
                // quote. string.Format writes a null customer code as an empty string, which gives
                // [CustomerShortCode] = ''.
                filterBuilder.Append(string.Format("[CustomerShortCode] = '{0}'", EscapeFilterValue(worksheetHeader.CustomerShortCode)));
                // With no supplier or an empty supplier code, only products whose supplier code is
                // null or empty match; otherwise the supplier code must match exactly.
                filterBuilder.Append(
                    worksheetHeader.Supplier == null || string.IsNullOrEmpty(worksheetHeader.Supplier.ShortCode)
                        ? " and ([SupplierShortCode] Is Null or [SupplierShortCode] = '')"
                        : string.Format(" and [SupplierShortCode] = '{0}'", EscapeFilterValue(worksheetHeader.Supplier.ShortCode)));
                // This part is appended as plain text, so its two {0} placeholders stay unfilled
                // in the query string; the typed filter reaches DoLookup as a separate argument.
                filterBuilder.Append(" and ([Code] Like '%{0}%' or [Description] Like '%{0}%')");

                var productCodeLookup =
                    this.DoLookup(filter, new SequoiaQuery(filterBuilder.ToString()), alwaysShowDialog);

                // A null result means nothing was chosen, so listeners are still told through
                // ProductUpdated but the row is left unchanged.
                if (productCodeLookup == null)
                {
                    this.RaiseProductUpdated();
                    return;
                }

                this.UpdateProduct(worksheetRow, productCodeLookup);
            }
            finally
            {
                // Cleared in finally so that an exception from the lookup or the update does not
                // block every later lookup.
                this.m_Updating = false;
            }
        }

        /// <summary>
        /// For example, O'Brien becomes O''Brien, and null is returned unchanged.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void UpdateProduct(Row rowToUpdate, IProductCodeLookup productCodeLookup)
        {
            if (rowToUpdate == null || productCodeLookup == null)
            {
                return;
            }

            // ProductUpdated is raised before the row changes, so handlers see the row without the
            // new code or mapping.
            this.RaiseProductUpdated();

            // The new code stays on the row even if the mapping below fails.
            rowToUpdate.ProductCode = productCodeLookup.Code;

            try
            {
                // A missing supplier is sent to the service as an empty string, not as null.
                var supplierShortCode =
                    rowToUpdate.Parent.Supplier == null ? string.Empty : rowToUpdate.Parent.Supplier.ShortCode;

                // The service is given the header's customer, catalogue setting and supplier along
                // with the current row entity, and its return value replaces the row's wrapped
                // entity.
                rowToUpdate.WrappedEntity =
                    this.m_WorksheetService.MapProductDetailsByWorksheetRow(
                        rowToUpdate.Parent.CustomerShortCode,
                        rowToUpdate.Parent.IgnoreProductCatalogue,
                        supplierShortCode,
                        rowToUpdate.WrappedEntity as IWorksheetRow);
            }
            catch (Exception ex)
            {
                // A mapping failure is not rethrown: it is logged with the product code and row ID
                // and shown to the user as a warning, and the earlier wrapped entity stays in
                // place.
                Logger.Warn(x => x.Message("Failure in mapping product code [{0}] to worksheet row ID [{1}]", productCodeLookup.Code, rowToUpdate.WorksheetRowId).Exception(ex));
                this.MessageBoxService.Alert(
                    Properties.Resources.ProductMappingFailureCaption,
                    Properties.Resources.ProductMappingFailureMessage,
                    Properties.Resources.ProductMappingFailureText,
                    DialogIcon.Warning);
            }
        }

        private void RaiseProductUpdated()
        {
            if (this.ProductUpdated != null)
            {
                this.ProductUpdated(this, EventArgs.Empty);
            }
        }

        public void RowPropertyChangedHandler(object sender, PropertyChangedEventArgs eventArgs)
        {
            // A sender that is not a Row arrives as null, and OnRowPropertyChanged ignores it.
            this.OnRowPropertyChanged(sender as Row, eventArgs);
        }

        private void OnRowPropertyChanged(Row row, PropertyChangedEventArgs e)
        {
            // Only a change whose property name matches the name obtained for Row.ProductCode goes
            // on to a lookup.
            if (e.PropertyName != Utilities.GetMemberName<Row>(x => x.ProductCode))
            {
                return;
            }

            if (row == null)
            {
                return;
            }

            // Clearing the code does not start a lookup.
            if (string.IsNullOrEmpty(row.ProductCode))
            {
                return;
            }

            // The row's own code serves as the filter and its Parent supplies the header, and
            // passing false leaves DoLookup to decide whether to show the dialog.
            this.LookupProduct(row.ProductCode, row.Parent, row, false);
        }

        public event EventHandler ProductUpdated;
    }
}
