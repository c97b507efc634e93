/*
 * Sets up a grid lookup cell for tax rates. It takes up to three uppercase letters or spaces
 * matched on the Code column, handles '?' and auto-tabs when full. The lookup lists the tax rate
 * query's results, filterable by code and description.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class TaxRateRepositoryHandler : RepositoryHandlerBase
    {
        public TaxRateRepositoryHandler()
        {
            var propertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.TaxRate;

            HandleQuestionMark = true;
            AutoTab = true;
            MaxLength = 3;

            MatchColumn = propertyDescriptor.Code.Name;

            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts one to three uppercase letters or spaces. For example, "A", "AB " and " "
            // pass, while "a" and "ABCD" fail.
            EditMask = "^[A-Z ]{1,3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Properties.Resources.TaxRateLookupCaption;
            Description = Properties.Resources.TaxRateLookupDescription;

            Query = BusinessObjectModel.RdbLibrary.TaxRateQueries.TaxRateLookupQuery();

            FilterColumns = new[]
            {
                propertyDescriptor.Code.Name,
                propertyDescriptor.Description_.Name,
            };
        }
    }
}
