/*
 * Configures a read-only lookup grid that lists document statuses by code and description, both
 * bound through the document status property descriptor. Each column is marked read-only as well
 * as the grid as a whole. Context menus, grouping, filter editing and multi-row selection are all
 * switched off.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class DocumentStatusLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            DocumentStatusPropertyDescriptor documentStatusDescriptor = EntityPropertyDescriptors.DocumentStatus;

            string documentStatusCodeName = Resources.DocumentStatusLookupCodeColumnCaption;
            GridViewAdapter.AddColumn(documentStatusCodeName, documentStatusDescriptor.Code.Name, 75).DefaultPosition(0).ReadOnly(true).CreateColumn();

            string documentStatusDescriptionName = Resources.DocumentStatusLookupDescriptionColumnCaption;
            // The description binds to the descriptor's member exactly as it is named, trailing
            // underscore included.
            GridViewAdapter.AddColumn(documentStatusDescriptionName, documentStatusDescriptor.Description_.Name, 300).DefaultPosition(10).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;

            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
