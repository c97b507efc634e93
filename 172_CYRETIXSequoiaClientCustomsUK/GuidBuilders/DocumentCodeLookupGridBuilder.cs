/*
 * Builds the lookup grid for document codes with two read-only columns, code and description,
 * taken by property name from the DocumentCode descriptor. Its settings allow only read-only
 * browsing of single rows, with no grouping, filtering, best fit or context menus.
 */
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class DocumentCodeLookupGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            DocumentCodePropertyDescriptor documentCodeDescriptor = EntityPropertyDescriptors.DocumentCode;

            string documentCodeCodeName = Resources.DocumentCodeLookupCodeColumnCaption;
            // The caption comes from resources and the field from the descriptor's Name. The code
            // column is 75 wide and the description column 300.
            GridViewAdapter.AddColumn(documentCodeCodeName, documentCodeDescriptor.Code.Name, 75).DefaultPosition(0).ReadOnly(true).CreateColumn();

            string documentCodeDescriptionName = Resources.DocumentCodeLookupDescriptionColumnCaption;
            GridViewAdapter.AddColumn(documentCodeDescriptionName, documentCodeDescriptor.Description_.Name, 300).DefaultPosition(10).ReadOnly(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.DisableContextMenus = true;

            // With multiple selection off, at most one document code row can be selected at a
            // time.
            GridViewAdapter.AllowMultipleRowSelect = false;
        }
    }
}
