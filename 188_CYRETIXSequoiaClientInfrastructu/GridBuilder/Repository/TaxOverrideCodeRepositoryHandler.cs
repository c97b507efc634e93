/*
 * Sets up a grid lookup cell for tax override codes. It takes three uppercase letters matched on
 * the Code column, handles '?' and tabs onward once all three are typed. The lookup lists the
 * override code query's results, filterable by code and description.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class TaxOverrideCodeRepositoryHandler : RepositoryHandlerBase
    {
        public TaxOverrideCodeRepositoryHandler()
        {
            var propertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.TaxOverrideCode;

            HandleQuestionMark = true;
            AutoTab = true;
            // Three matches the mask length, so the third letter fills the field and triggers
            // auto-tab.
            MaxLength = 3;

            MatchColumn = propertyDescriptor.Code.Name;

            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Requires exactly three uppercase letters. For example, "ABC" passes, while "AB" and
            // "AB1" fail.
            EditMask = "^[A-Z]{3}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Properties.Resources.TaxOverrideCodeLookupCaption;
            Description = Properties.Resources.TaxOverrideCodeLookupDescription;

            Query = BusinessObjectModel.RdbLibrary.TaxOverrideCodeQueries.TaxOverrideCodeLookupQuery();

            FilterColumns = new[]
            {
                propertyDescriptor.Code.Name,
                propertyDescriptor.Description_.Name,
            };
        }
    }
}
