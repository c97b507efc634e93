/*
 * Sets up a grid lookup cell for export tax payment methods. The cell takes a one-character code
 * matched on the Code column and enables '?' handling without auto-tab. Its lookup dialog lists
 * the export query's results, filterable by code and description.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class ExportTaxPaymentMethodRepositoryHandler : RepositoryHandlerBase
    {
        public ExportTaxPaymentMethodRepositoryHandler()
        {
            var propertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.TaxPaymentMethod;

            HandleQuestionMark = true;
            AutoTab = false;
            // MaxLength 1 agrees with the mask below, so the cell holds exactly one character.
            MaxLength = 1;

            MatchColumn = propertyDescriptor.Code.Name;

            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts one uppercase letter or digit. For example, "B" and "7" pass, while "b" and
            // "AB" fail.
            EditMask = "^[A-Z0-9]{1}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Properties.Resources.TaxPaymentMethodLookupCaption;
            Description = Properties.Resources.TaxPaymentMethodLookupDescription;

            // This query is the only difference from the import handler, which has the same
            // settings.
            Query = BusinessObjectModel.RdbLibrary.TaxPaymentMethodQueries.ExportTaxPaymentMethodLookupQuery();

            FilterColumns = new[]
            {
                propertyDescriptor.Code.Name,
                propertyDescriptor.Description_.Name,
            };
        }
    }
}
