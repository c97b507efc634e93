/*
 * Describes a read-only grid of air carrier records for GridBuilderBase: ConfigureColumns
 * registers nine columns through fluent GridViewAdapter chains, and ConfigureGridSettings sets
 * grid-wide flags. Each chain passes a caption, a field name taken from the entity property
 * descriptors and a number, then sets options and ends in CreateColumn. Code, name, air waybill
 * prefix and ICAO code show by default, at positions 10 to 50 in steps of 10. Telephone and the
 * four audit columns start hidden.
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
	internal class AirCarrierGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			// Both descriptors only supply field names. The user descriptor is needed for the
			// dotted paths that reach the creating and modifying user's full name.
			AirCarrierPropertyDescriptor airCarrier = EntityPropertyDescriptors.AirCarrier;
			UserPropertyDescriptor user = EntityPropertyDescriptors.User;

			GridViewAdapter
				.AddColumn(airCarrier.Code.Name, airCarrier.Code.Name, 80)
				.DefaultPosition(10)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(airCarrier.Name_.Name, airCarrier.Name_.Name, 180)
				.DefaultPosition(20)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.AirWaybillPrefixCaption, airCarrier.AirWaybillPrefix.Name, 80)
				.DefaultPosition(30)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ContactNumberCaption, airCarrier.Telephone.Name, 200)
				.DefaultPosition(40)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.IcaoCodeCaption, airCarrier.IcaoCode.Name, 80)
				.DefaultPosition(50)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.CreatedOnCaption, airCarrier.CreatedOn.Name, 200)
				.DefaultVisible(false)
				.DefaultPosition(60)
				.CreateColumn();

			// The field is a path built from two property names. If they were UserCreated and
			// FullName, the column would bind to UserCreated.FullName and read the related user's
			// full name.
			GridViewAdapter
				.AddColumn(Resources.CreatedByCaption,
				string.Format(@"{0}.{1}", airCarrier.UserCreated.Name, user.FullName.Name), 200)
				.DefaultVisible(false)
				.DefaultPosition(70)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedOnCaption, airCarrier.ModifiedOn.Name, 200)
				.DefaultVisible(false)
				.DefaultPosition(80)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedByCaption,
				string.Format(@"{0}.{1}", airCarrier.UserModified.Name, user.FullName.Name), 200)
				.DefaultVisible(false)
				.DefaultPosition(90)
				.CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowGroupBy = false;
			GridViewAdapter.AllowFilterEditing = false;
			GridViewAdapter.ContextMenuUri = "contextMenu://doSomething";
		}

		#endregion
	}
}
