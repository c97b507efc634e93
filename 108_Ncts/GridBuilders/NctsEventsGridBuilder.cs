/*
 * Builds the editable events grid of an NCTS movement, with item number, country, place and an
 * already-in-NCTS flag bound through the NctsEvent property descriptor. Its settings keep rows in
 * the order they were entered.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
   using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;

   public class NctsEventsGridBuilder : GridBuilderBase
   {
      protected override void ConfigureColumns()
      {
         EntityPropertyDescriptors.NctsEventPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.NctsEvent;

         // The item number is read-only. The country column edits through a
         // CountryRepositoryHandler. Place accepts 1 to 35 characters of any kind except a line
         // break, because . in a .NET regex does not match a newline. The flag column is editable
         // and has no mask.
         GridViewAdapter
            .AddColumn(Resources.NctsEventNumberColumnCaption, propertyDescriptor.ItemNumber.Name, 50)
            .DefaultPosition(0)
            .ReadOnly(true)
            .CreateColumn()

            .AddColumn(Resources.NctsEventCountryColumnCaption, propertyDescriptor.Country.Name, 80)
            .DefaultPosition(10)
            .ReadOnly(false)
            .Repository(new CountryRepositoryHandler())
            .CreateColumn()

            .AddColumn(Resources.NctsEventPlaceColumnCaption, propertyDescriptor.Place.Name, 325)
            .Mask(CYRETIXMaskType.RegEx, @"^.{1,35}$")
            .DefaultPosition(20)
            .ReadOnly(false)
            .CreateColumn()

            .AddColumn(Resources.NctsEventAlreadyInNctsColumnCaption, propertyDescriptor.IsAlreadyInNcts.Name, 140)
            .DefaultPosition(30)
            .ReadOnly(false)
            .CreateColumn();
      }

      protected override void ConfigureGridSettings()
      {
         // Sorting and grouping are off and the down arrow adds rows, so users build the list in
         // sequence.
         GridViewAdapter.AllowSort = false;
         GridViewAdapter.ShowBorder = true;
         GridViewAdapter.AllowColumnCustomisation = false;
         GridViewAdapter.AllowColumnFiltering = false;
         GridViewAdapter.ReadOnly = false;
         GridViewAdapter.AllowGroupBy = false;
         GridViewAdapter.AllowMultipleRowSelect = false;
         GridViewAdapter.AllowBestFitOptions = false;
         GridViewAdapter.AllowNewRowOnDownArrow = true;
      }
   }
}
