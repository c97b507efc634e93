/*
 * Configures a read-only grid of EU customs offices with eight columns. Reference, name, main
 * office reference and contact number come first. Higher authority reference, fax, email and
 * valid-from follow and are hidden by default. Field names come from the EuCustomsOffice
 * descriptor, and ConfigureGridSettings disables grouping and filter editing.
 */
using System.ComponentModel;

using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
	internal class EuCustomsOfficeGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			EuCustomsOfficePropertyDescriptor euCustomsOffice = EntityPropertyDescriptors.EuCustomsOffice;
			UserPropertyDescriptor user = EntityPropertyDescriptors.User;

			GridViewAdapter
				.AddColumn(Resources.CustomsOfficeReferenceCaption, euCustomsOffice.CustomsOfficeReference.Name, 150)
				.DefaultPosition(0)
				.CreateColumn();

			// No resource caption is used here, so the column title is the raw Name_ property name
			// from the descriptor.
			GridViewAdapter
				.AddColumn(euCustomsOffice.Name_.Name, euCustomsOffice.Name_.Name, 160)
				.DefaultPosition(1)
				.CreateColumn();

			// No column in this grid takes position 2; the column after name is at position 3.
			GridViewAdapter
				.AddColumn(Resources.MainOfficeReferenceCaption, euCustomsOffice.MainOfficeReference.Name, 175)
				.DefaultPosition(3)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ContactNumberCaption, euCustomsOffice.TelephoneNumber.Name, 175)
				.DefaultPosition(4)
				.CreateColumn();

			// The columns from here on pass DefaultVisible(false). The first four omit
			// DefaultVisible and keep whatever default the adapter applies.
			GridViewAdapter
				.AddColumn(Resources.HigherAuthorityReferenceCaption, euCustomsOffice.HigherAuthorityReference.Name, 200)
				.DefaultPosition(5)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.FaxNumberCaption, euCustomsOffice.FaxNumber.Name, 200)
				.DefaultPosition(6)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.EmailAddressCaption, euCustomsOffice.EmailAddress.Name, 200)
				.DefaultPosition(7)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ValidFromCaption, euCustomsOffice.ValidFrom.Name, 200)
				.DefaultPosition(8)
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
