/*
 * Builds the editable grid of seal numbers for an NCTS incident, with one visible column and
 * settings that let users add rows from the keyboard.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

   public class NctsIncidentSealsGridBuilder : GridBuilderBase
   {
      protected override void ConfigureColumns()
      {
         EntityPropertyDescriptors.NctsIncidentSealPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.NctsIncidentSeal;
         // Seal numbers take 1 to 20 characters, so an empty value fails the mask and so does a
         // 21-character one.
         GridViewAdapter
            .AddColumn(Resources.SealNumberColumnCaption, propertyDescriptor.SealNumber.Name, 140)
            .DefaultPosition(0)
            .DefaultVisible(true)
            .Mask(CYRETIXMaskType.RegEx, "^.{1,20}$")
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         GridViewAdapter.AllowSort = false;
         GridViewAdapter.AllowColumnCustomisation = false;
         GridViewAdapter.AllowColumnFiltering = false;
         // This is an editable, single-selection grid with sorting and grouping off, so seals stay
         // in the order entered.
         GridViewAdapter.ReadOnly = false;
         GridViewAdapter.AllowGroupBy = false;
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.AllowBestFitOptions = false;
         GridViewAdapter.AllowNewRowOnDownArrow = true;
         GridViewAdapter.ShowBorder = true;
      }
   }
}
