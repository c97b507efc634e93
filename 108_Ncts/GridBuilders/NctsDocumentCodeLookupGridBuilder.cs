/*
 * Builds a read-only lookup grid of NCTS produced document codes, with a code column followed by a
 * description column, both named from the entity's property descriptor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

   public class NctsDocumentCodeLookupGridBuilder : GridBuilderBase
   {
      /// <summary>
      /// Field names come from the property descriptor rather than literals, so they follow the
      /// entity's property names.
      /// </summary>
      protected override void ConfigureColumns()
      {
         EntityPropertyDescriptors.NctsProducedDocumentCodePropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.NctsProducedDocumentCode;

         GridViewAdapter
            .AddColumn(Resources.NctsProducedDocumentCodeLookupCodeColumnCaption, propertyDescriptor.Code.Name, 75)
            .DefaultPosition(0)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.NctsProducedDocumentCodeLookupDescriptionColumnCaption, propertyDescriptor.Description_.Name, 300)
            .DefaultPosition(10)
            .ReadOnly(true)
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         // The grid is only for picking a row: editing, grouping, filtering, context menus and
         // multi-select are all turned off.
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
