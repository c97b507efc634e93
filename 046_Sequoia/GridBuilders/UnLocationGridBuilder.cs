/*
 * Configures a read-only grid of UN locations with fifteen columns at positions 0 to 1500 in steps
 * of 100. Code, name, IATA port code and chief code show by default. The country name, the
 * transport mode and transhipment flags, and the four audit columns start hidden. Related values
 * reach the grid through dotted field paths built with string.Format, and ConfigureGridSettings
 * turns off grouping and filter editing.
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
	internal class UnLocationGridBuilder : GridBuilderBase
	{
		#region Protected Methods

		protected override void ConfigureColumns()
		{
			UnLocationPropertyDescriptor unLocation = EntityPropertyDescriptors.UnLocation;
			// The country and user descriptors are used only to name the fields at the end of the
			// dotted paths to the related country and user records.
			CountryPropertyDescriptor country = EntityPropertyDescriptors.Country;
			UserPropertyDescriptor user = EntityPropertyDescriptors.User;

			GridViewAdapter
				.AddColumn(unLocation.Code.Name, unLocation.Code.Name, 90)
				.DefaultPosition(0)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(unLocation.Name_.Name, unLocation.Name_.Name, 100)
				.DefaultPosition(100)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.IataPortCodeCaption, unLocation.IataPortCode.Name, 70)
				.DefaultPosition(200)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(unLocation.ChiefCode.Name, unLocation.ChiefCode.Name, 70)
				.DefaultPosition(300)
				.CreateColumn();

			// The path joins the location's Country property name with the country's CountryName.
			// If those are the names, it becomes Country.CountryName, so the cell reads the
			// related country's name.
			GridViewAdapter
				.AddColumn(Resources.CountryNameCaption, string.Format(@"{0}.{1}", unLocation.Country.Name, country.CountryName.Name), 180)
				.DefaultPosition(400)
				.DefaultVisible(false)
				.CreateColumn();

			// Each of the seven Is-prefixed flags that follow (ocean, air, road, rail,
			// inter-airport destination, air and maritime transhipment) gets its own hidden
			// column, at positions 500 to 1100.
			GridViewAdapter
				.AddColumn(Resources.OceanCaption, unLocation.IsOceanPort.Name, 60)
				.DefaultPosition(500)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.AirCaption, unLocation.IsAirPort.Name, 60)
				.DefaultPosition(600)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.RoadCaption, unLocation.IsRoadTerminal.Name, 60)
				.DefaultPosition(700)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.RailCaption, unLocation.IsRailTerminal.Name, 60)
				.DefaultPosition(800)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.InterAirportRemovalDestinationColumnCaption, unLocation.IsInterAirportDestination.Name, 100)
				.DefaultPosition(900)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.AirTranshipmentPortColumnCaption, unLocation.IsAirTranshipmentPort.Name, 100)
				.DefaultPosition(1000)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.MartimeTranshipmentPortColumnCaption, unLocation.IsMaritimeTranshipmentPort.Name, 100)
				.DefaultPosition(1100)
				.DefaultVisible(false)
				.CreateColumn();

			// Here the created-by column comes before created-on. Positions 1200 to 1500 give the
			// order created by, created on, modified by, modified on.
			GridViewAdapter
				.AddColumn(Resources.CreatedByCaption, string.Format(@"{0}.{1}", unLocation.UserCreated.Name, user.FullName.Name), 200)
				.DefaultPosition(1200)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.CreatedOnCaption, unLocation.CreatedOn.Name, 200)
				.DefaultPosition(1300)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedByCaption, string.Format(@"{0}.{1}", unLocation.UserModified.Name, user.FullName.Name), 200)
				.DefaultPosition(1400)
				.DefaultVisible(false)
				.CreateColumn();

			GridViewAdapter
				.AddColumn(Resources.ModifiedOnCaption, unLocation.ModifiedOn.Name, 200)
				.DefaultPosition(1500)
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
