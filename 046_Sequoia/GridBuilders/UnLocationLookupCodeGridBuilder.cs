/*
 * Variant of the UN location lookup grid that keeps the parent's read-only settings but binds its
 * code column to the location's Code instead of the IATA port code.
 */
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	public class UnLocationLookupCodeGridBuilder : UnLocationLookupGridBuilder
    {
        /// <summary>
        /// The parent's ConfigureColumns is not called here, so only these two columns are defined.
        /// </summary>
        protected override void ConfigureColumns()
        {
			UnLocationPropertyDescriptor unLocation = EntityPropertyDescriptors.UnLocation;

            GridViewAdapter.AddColumn(Resources.LookupGridBuilderCodeColumnCaption, unLocation.Code.Name, 70)
                .DefaultPosition(0)
                .DefaultVisible()
                .CreateColumn();
			
			GridViewAdapter.AddColumn(Resources.LookupGridBuilderNameColumnCaption, unLocation.Name_.Name, 200)
				.DefaultPosition(1)
				.DefaultVisible()
                .CreateColumn();
        }
    }
}
