/*
 * Sets up a read-only country grid. ConfigureColumns adds seven columns at positions 0 to 6, and
 * ConfigureGridSettings turns off grouping and filter editing. Country name, ISO code and currency
 * are visible by default. The created and modified date and user columns start hidden.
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
	internal class CountryGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			CountryPropertyDescriptor country = EntityPropertyDescriptors.Country;
			UserPropertyDescriptor user = EntityPropertyDescriptors.User;
			// The currency descriptor is used only to name the field inside the related Currency
			// entity for the currency column.
			CurrencyPropertyDescriptor currency = EntityPropertyDescriptors.Currency;

			GridViewAdapter
				.AddColumn(Resources.CountryNameCaption, country.CountryName.Name, 200)
				.DefaultPosition(0)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.IsoCodeCaption, country.IsoCode.Name, 75)
				.DefaultPosition(1)
				.CreateColumn();

			// The caption reuses the Currency property name. The field is a path through the
			// country's Currency to that currency's Name_ property, so the cell reads the related
			// currency's name.
			GridViewAdapter
				.AddColumn(country.Currency.Name, string.Format(@"{0}.{1}", country.Currency.Name, currency.Name_.Name), 75)
				.DefaultPosition(2)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.CreatedOnCaption, country.CreatedOn.Name, 200)
				.DefaultPosition(3)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.CreatedByCaption, string.Format(@"{0}.{1}", country.CreatedBy.Name, user.FullName.Name), 200)
				.DefaultPosition(4)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedOnCaption, country.ModifiedOn.Name, 200)
				.DefaultPosition(5)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedByCaption, string.Format(@"{0}.{1}", country.ModifiedBy.Name, user.FullName.Name), 200)
				.DefaultPosition(6)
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
