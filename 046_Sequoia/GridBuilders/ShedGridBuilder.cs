/*
 * Defines the read-only grid of sheds. It has thirteen columns at positions 100 to 1300 in steps
 * of 100. Code, name, airport code and telephone are visible by default. The physical location,
 * address, country code and fax columns are created hidden. Two columns reach through navigation
 * properties into the linked UN location and country.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    internal class ShedGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The UN location and country descriptors are read only to build the dotted paths for
            // the airport code and country code columns.
            ShedPropertyDescriptor shed = EntityPropertyDescriptors.Shed;
            UnLocationPropertyDescriptor unLocation = EntityPropertyDescriptors.UnLocation;
            CountryPropertyDescriptor country = EntityPropertyDescriptors.Country;

            // Where the caption is the property name itself, as here, the header shows the member
            // name rather than a text from Resources.
            GridViewAdapter.AddColumn(shed.Code.Name, shed.Code.Name, 80)
                .DefaultPosition(100)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.Name_.Name, shed.Name_.Name, 200)
                .DefaultPosition(200)
                .DefaultVisible()
                .CreateColumn();

            // The path joins the navigation property and the target property with a dot; if each
            // Name returns its member name, it reads ShedUnLocation.IataPortCode, so the column
            // shows the linked location's IATA code.
            GridViewAdapter.AddColumn(Properties.Resources.ShedAirportCodeCaption,
                string.Format("{0}.{1}", shed.ShedUnLocation.Name, unLocation.IataPortCode.Name), 80)
                .DefaultPosition(300)
                .DefaultVisible()
                .CreateColumn();
            
            GridViewAdapter.AddColumn(shed.Telephone.Name, shed.Telephone.Name, 100)
                .DefaultPosition(400)
                .DefaultVisible()
                .CreateColumn();

            // From here on every column passes false to DefaultVisible, so these fields exist in
            // the grid but start hidden.
            GridViewAdapter.AddColumn(Properties.Resources.ShedPhysicalLocationCaption, shed.ShedLocation.Name, 80)
                .DefaultPosition(500)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.Street1.Name, shed.Street1.Name, 200)
                .DefaultPosition(600)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.Street2.Name, shed.Street2.Name, 200)
                .DefaultPosition(700)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.Street3.Name, shed.Street3.Name, 200)
                .DefaultPosition(800)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.City.Name, shed.City.Name, 200)
                .DefaultPosition(900)
                .DefaultVisible(false)
                .CreateColumn();

            // The State property is shown under the county caption.
            GridViewAdapter.AddColumn(Properties.Resources.ShedCountyCaption, shed.State.Name, 200)
                .DefaultPosition(1000)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.PostCode.Name, shed.PostCode.Name, 100)
                .DefaultPosition(1100)
                .DefaultVisible(false)
                .CreateColumn();

            // Built the same way as the airport code path, this column reaches through ShedCountry
            // to show the country's ISO code.
            GridViewAdapter.AddColumn(Properties.Resources.ShedCountryCodeCaption,
                string.Format("{0}.{1}", shed.ShedCountry.Name, country.IsoCode.Name), 80)
                .DefaultPosition(1200)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(shed.Fax.Name, shed.Fax.Name, 100)
                .DefaultPosition(1300)
                .DefaultVisible(false)
                .CreateColumn();

        }

        /// <summary>
        /// Only read-only, group-by and filter editing are set. Column filtering, best fit, context
        /// menus and multi-row select keep whatever the base builder gives them, unlike in the
        /// lookup builders.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowGroupBy = false;
            GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
