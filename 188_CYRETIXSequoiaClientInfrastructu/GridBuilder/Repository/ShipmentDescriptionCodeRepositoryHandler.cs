/*
 * Sets up a grid lookup cell for SDC codes. It takes a single letter matched on the Code column
 * and auto-tabs after it. The lookup lists all SDC codes, filterable by code and description.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    public class ShipmentDescriptionCodeRepositoryHandler : RepositoryHandlerBase
    {
        public ShipmentDescriptionCodeRepositoryHandler()
        {
            var propertyDescriptor = BusinessObjectModel.EntityPropertyDescriptors.SdcCode;

            // HandleQuestionMark is left at whatever the base class sets.
            AutoTab = true;
            MaxLength = 1;

            MatchColumn = propertyDescriptor.Code.Name;

            MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Unlike the other handlers, this mask accepts lowercase letters, but no digits. For
            // example, "a" and "Z" pass, while "1" fails.
            EditMask = "^[a-zA-Z]$";
            ShowPlaceHolders = false;
            UseMaskAsDisplayFormat = true;

            Title = CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.SdcCodeLookupTitle;
            Description = CYRETIX.Sequoia.Client.Infrastructure.Properties.Resources.SdcCodeLookupDescription;

            Query = BusinessObjectModel.RdbLibrary.SdcCodeQueries.GetAllSdcCodesQuery();

            FilterColumns = new[]
            {
                propertyDescriptor.Code.Name,
                propertyDescriptor.Description_.Name,
            };
        }
    }
}
