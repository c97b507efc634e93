/*
 * Sets up a grid lookup cell for previous document classes. It takes one uppercase letter or digit
 * matched on the Code column, handles '?' and tabs onward as soon as the character is typed. The
 * lookup lists the class query's results, filterable by code and description.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class PreviousDocumentClassRepositoryHandler : RepositoryHandlerBase
    {
        public PreviousDocumentClassRepositoryHandler()
        {
            var propertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.PreviousDocumentClass;

            HandleQuestionMark = true;
            AutoTab = true;
            // With AutoTab on and MaxLength 1, the one typed character fills the field, so focus
            // moves on at once.
            MaxLength = 1;

            MatchColumn = propertyDescriptor.Code.Name;

            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts one uppercase letter or digit. For example, "A" and "4" pass, while "a"
            // fails.
            EditMask = "^[A-Z0-9]{1}$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = Properties.Resources.PreviousDocumentClassLookupCaption;
            Description = Properties.Resources.PreviousDocumentClassLookupDescription;

            Query = BusinessObjectModel.RdbLibrary.PreviousDocumentClassQueries.PreviousDocumentClassLookupQuery();

            FilterColumns = new[]
            {
                 propertyDescriptor.Code.Name,
                 propertyDescriptor.Description_.Name,
            };
        }
    }
}
