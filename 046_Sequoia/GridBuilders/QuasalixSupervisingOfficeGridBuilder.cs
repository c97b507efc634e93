/*
 * Configures a read-only grid of supervising offices with name, street, city, post code and
 * country code columns at positions 100 to 500. Every column key comes from
 * EntityPropertyDescriptors.QuasalixSupervisingOffice, and no converters or visibility calls are
 * used. The settings turn off editing, grouping and filter editing.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class QuasalixSupervisingOfficeGridBuilder : GridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The descriptor's properties, including Name_ with its trailing underscore, each
            // expose a Name that becomes the bound column key.
            QuasalixSupervisingOfficePropertyDescriptor officePropertyDescriptor = EntityPropertyDescriptors.QuasalixSupervisingOffice;

            this.GridViewAdapter.AddColumn(Resources.QuasalixSupervisingOfficeNameColumnCaption, officePropertyDescriptor.Name_.Name, 200)
                .DefaultPosition(100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuasalixSupervisingOfficeStreetColumnCaption, officePropertyDescriptor.Street.Name, 200)
                .DefaultPosition(200)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuasalixSupervisingOfficeCityColumnCaption, officePropertyDescriptor.City.Name, 150)
                .DefaultPosition(300)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuasalixSupervisingOfficePostCodeColumnCaption, officePropertyDescriptor.PostCode.Name, 100)
                .DefaultPosition(400)
                .CreateColumn();
            
            // The country column's key is taken from the nested descriptor path Country.IsoCode,
            // so this column reaches through the office's Country to its ISO code.
            this.GridViewAdapter.AddColumn(Resources.QuasalixSupervisingOfficeCountryColumnCaption, officePropertyDescriptor.Country.IsoCode.Name, 80)
                .DefaultPosition(500)
                .CreateColumn();
        }

        /// <summary>
        /// These are the same three flags the agent grid sets, and nothing else is changed.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowGroupBy = false;
            this.GridViewAdapter.AllowFilterEditing = false;
        }
    }
}
