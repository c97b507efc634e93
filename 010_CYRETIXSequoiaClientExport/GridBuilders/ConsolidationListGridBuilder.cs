/*
 * Defines the columns and grid-wide settings of a read-only list whose rows are
 * ConsolidationListViewObject items. ConfigureColumns adds fourteen columns through the fluent
 * GridViewAdapter chain: eleven are bound to view-object properties and three are unbound, with
 * their values filled in by data converters. ConfigureGridSettings then allows only one selected
 * row and turns off the border and best-fit options. Both methods override GridBuilderBase hooks
 * and write only to the inherited GridViewAdapter.
 */
namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
    using CYRETIX.Sequoia.Client.Core.DataConverters;
    using CYRETIX.Sequoia.Client.Export.Properties;

    /// <summary>
    /// Internal, so only code in this assembly can use this builder directly; all of its
    /// configuration lives in the two overrides below.
    /// </summary>
    internal class ConsolidationListGridBuilder : Infrastructure.DevForce.GridBuilder.GridBuilderBase
    {
        /// <summary>
        /// Each call passes a caption resource, a field name and a width, then sets a
        /// DefaultPosition in steps of 100 from 100 to 1400 and ends with CreateColumn. Bound
        /// fields are named through a property expression on ConsolidationListViewObject rather
        /// than a literal string.
        /// </summary>
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListTypeCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsolidationTypeDescription), 100).DefaultPosition(100).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListCategoryCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.CategoryDescription), 100).DefaultPosition(200).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListInternalRefCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.InternalReference), 120).DefaultPosition(300).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListMasterCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.MasterDocument), 100).DefaultPosition(400).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListHouseCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.HouseDocument), 100).DefaultPosition(500).ReadOnly(true).CreateColumn();
            // The carrier column has no property behind it. Its field name is a literal key, and
            // its cell value comes from a new ConsolidationListCarrierDataConverter. Unlike the
            // bound columns, this chain makes no ReadOnly(true) call.
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListCarrierCaption, "UnboundConsolidationListGridCarrierColumn", 100).DefaultPosition(600).UnboundConverter(new ConsolidationListCarrierDataConverter()).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListFlightVoyageCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.TransportIdentity), 100).DefaultPosition(700).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListVesselCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.Vessel), 100).DefaultPosition(800).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListDepartureDateCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.DepartureDate), 100).DefaultPosition(900).ReadOnly(true).CreateColumn();
            // Origin and destination follow the same unbound pattern, each with its own port
            // converter and a width of 80. Their literal keys are used exactly as written.
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListOriginCaption, "UnboundConsolidationViewObjectListGridOriginColumn", 80).DefaultPosition(1000).UnboundConverter(new ConsolidationListOriginPortDataConverter()).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListDestinationCaption, "UnboundConsolidationViewObjectListGridDestinationnColumn", 80).DefaultPosition(1100).UnboundConverter(new ConsolidationListDestinationPortDataConverter()).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListCloseOutCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.CloseOutDateTime), 80).DefaultPosition(1200).ReadOnly(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListStateCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsolidationStateDescription), 120).DefaultPosition(1300).ReadOnly(true).CreateColumn();
            // The consolidation reference is the only column here created with
            // DefaultVisible(false), and it takes the last position, 1400.
            this.GridViewAdapter.AddColumn(Resources.ConsolidationListConsolidationReferenceCaption, Utilities.GetMemberName<ConsolidationListViewObject>(x => x.ConsolidationReference), 80).DefaultPosition(1400).ReadOnly(true).DefaultVisible(false).CreateColumn();
        }

        /// <summary>
        /// The grid-wide ReadOnly flag also covers the three unbound columns, whose own chains set
        /// no ReadOnly.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
