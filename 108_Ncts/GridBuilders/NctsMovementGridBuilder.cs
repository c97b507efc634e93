/*
 * Defines the column layout and grid-wide behaviour of the movement list grid, whose rows are
 * NctsListViewObject items. ConfigureColumns adds each column through a fluent chain on
 * GridViewAdapter that starts with caption, field name and width and ends with CreateColumn.
 * ConfigureGridSettings then makes the grid single-select and read-only. A column either binds to
 * a view-object property named through a lambda or uses a literal unbound name whose cell value
 * comes from a data converter.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Ncts.DataConverters;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Client.Ncts.NctsMovementMainPage;

namespace CYRETIX.Sequoia.Client.Ncts.GridBuilders
{
	/// <summary>
	/// The grid builder for the Ncts list grid
	/// </summary>
	public class NctsMovementGridBuilder : GridBuilderBase
	{
		/// <summary>
		/// Default positions run 10, then 100 to 1100 in steps of 100, which leaves room to place a
		/// new column between two others without renumbering. The three transport columns set no
		/// position and start hidden.
		/// </summary>
		protected override void ConfigureColumns()
		{
            // The lambda only supplies the property name, but it is compiled against
            // NctsListViewObject, so renaming or removing CreatedOn breaks the build instead of
            // silently binding to a missing field. Mask "g" is the .NET general pattern with a
            // short time, so both the date and the time of creation show.
            GridViewAdapter.AddColumn(Resources.CreatedOnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.CreatedOn), 115)
				.DefaultPosition(10)
				.Mask(CYRETIXMaskType.DateTime, "g")
                .ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.MrnColumnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.MovementReference), 110)
                .DefaultPosition(100)
                .ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.LrnColumnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.LocalReference), 110)
				.DefaultPosition(200)
                .ReadOnly()
				.CreateColumn();

            // The second argument is a literal identifier, not a member of NctsListViewObject, so
            // the column has no bound property and MovementConsignorDataConverter produces the
            // cell value. The consignee, status, dispatch, destination, transport country and
            // transport mode columns follow the same pattern, and none of them call ReadOnly.
            GridViewAdapter.AddColumn(Resources.ConsignorColumnCaption, "UnboundMovementListGridConsignorColumn", 150)
                .DefaultPosition(300)
                .UnboundConverter(new MovementConsignorDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsingeeColumnCaption, "UnboundMovementListGridConsigneeColumn", 150)
                .DefaultPosition(400)
                .UnboundConverter(new MovementConsigneeDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.StatusCaption, "UnboundMovementListGridStatusColumn", 250)
                .DefaultPosition(500)
                .UnboundConverter(new MovementStatusDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CountryOfDispatchCaption, "UnboundMovementListGridDispatchColumn", 150)
                .DefaultPosition(600)
                .UnboundConverter(new MovementDispatchCountryDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CountryOfDestinationCaption, "UnboundMovementListGridDestinationColumn", 150)
                .DefaultPosition(700)
                .UnboundConverter(new MovementDestinationCountryDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransportIdCaption, Utilities.GetMemberName((NctsListViewObject x) => x.TransportIdentity), 100)
                .DefaultVisible(false)
				.ReadOnly()
				.CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransportCountryCaption, "UnboundMovementListGridTransportCountryColumn", 150)
                .DefaultVisible(false)
			    .UnboundConverter(new MovementTransportCountryDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransportModeCaption, "UnboundMovementListGridTransportModeColumn", 150)
                .DefaultVisible(false)
                .UnboundConverter(new MovementTransportModeDataConverter())
			    .CreateColumn();

            GridViewAdapter.AddColumn(Resources.NctsMovementTypeDescriptionCaption, Utilities.GetMemberName((NctsListViewObject x) => x.MovementTypeDescription), 80)
                .DefaultPosition(800)
                .DefaultVisible()
                .ReadOnly()
                .CreateColumn();

            // Mask "d" is the short date pattern, so only the date part shows, unlike the "g" mask
            // on the creation column.
            GridViewAdapter.AddColumn(Resources.IntoTransitDateColumnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.IntoTransitDate), 105)
                .DefaultPosition(900)
                .DefaultVisible()
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WriteOffDateColumnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.WriteOffDate), 105)
                .DefaultPosition(1000)
                .DefaultVisible()
                .Mask(CYRETIXMaskType.DateTime, "d")
                .ReadOnly()
                .CreateColumn();

            // Mask "N2" formats with group separators and two decimals; for example, 1234.5
            // displays as 1,234.50 under an English culture.
            GridViewAdapter.AddColumn(Resources.PotentialGuaranteeAmountColumnCaption, Utilities.GetMemberName((NctsListViewObject x) => x.PotentialGuaranteeAmount), 160)
                .DefaultPosition(1100)
                .DefaultVisible()
                .Mask(CYRETIXMaskType.Numeric, "N2")
                .ReadOnly()
			    .CreateColumn();
		}

		protected override void ConfigureGridSettings()
		{
			// Best-fit options are turned off, so the widths passed to AddColumn are the starting
			// column sizes.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			GridViewAdapter.ReadOnly = true;
			GridViewAdapter.AllowBestFitOptions = false;
		}
	}
}
