/*
 * Configures a read-only ocean carrier grid with five columns at positions 10 to 50. Code and name
 * bind to descriptor fields. The address column is unbound and filled by
 * OceanCarrierAddressDataConverter. Contact and fax numbers are hidden by default.
 */
using System.ComponentModel;

using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	internal class OceanCarrierGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			OceanCarrierPropertyDescriptor oceanCarrier = EntityPropertyDescriptors.OceanCarrier;

			// The mask accepts 2 to 4 ASCII letters or digits and nothing else: AB12 fits, while X
			// or ABCDE does not.
			GridViewAdapter
				.AddColumn(oceanCarrier.Code.Name, oceanCarrier.Code.Name, 80)
				.DefaultPosition(10)
				.Mask(CYRETIXMaskType.RegEx, @"^[A-Za-z0-9]{2,4}$")
				.CreateColumn();

			GridViewAdapter
				.AddColumn(oceanCarrier.Name_.Name, oceanCarrier.Name_.Name, 200)
				.DefaultPosition(20)
				.CreateColumn();

			// UnboundMainAddressInfoColumn is a column key, not an entity property, so the
			// converter has to supply its value. The column is also marked read-only on its own.
			GridViewAdapter
				.AddColumn(Resources.OceanCarrierAddressCaption, "UnboundMainAddressInfoColumn", 250)
				.UnboundConverter(new OceanCarrierAddressDataConverter())
				.ReadOnly(true)
				.DefaultPosition(30)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ContactNumberCaption, oceanCarrier.ContactNumber.Name, 175)
				.DefaultPosition(40)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.FaxNumberCaption, oceanCarrier.FaxNumber.Name, 175)
				.DefaultPosition(50)
				.DefaultVisible(false)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowFilterEditing = false;
		}

		#endregion
	}
}
