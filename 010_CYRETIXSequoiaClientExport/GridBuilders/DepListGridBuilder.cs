/*
 * Builds the read-only list grid for DepListViewObject rows. ConfigureColumns adds sixteen bound
 * columns. The last six are created with DefaultVisible(false), and the three date-time columns
 * get an input mask. ConfigureGridSettings keeps selection to a single row, turns off the border
 * and best-fit options, and attaches a context menu by URI string. Every column is bound through a
 * property expression, so this grid has no unbound or converter columns.
 */
namespace CYRETIX.Sequoia.Client.Export.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Export.DepMainPage;
    using CYRETIX.Sequoia.Client.Export.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;

    internal class DepListGridBuilder : Infrastructure.DevForce.GridBuilder.GridBuilderBase
    {
        /// <summary>
        /// DefaultPosition rises by 100 with each call, from 100 for DepLocation to 1600 for
        /// TransportModeDescription, so the position order matches the order of the calls. Widths
        /// run from 50 for the two narrowest columns to 250 for State.
        /// </summary>
        protected override void ConfigureColumns()
        {

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderDepLocationColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DepLocation),
                120).DefaultPosition(100).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderJobReferenceColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.JobReference),
                120).DefaultPosition(200).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderUcrColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DeclarationUcr),
                180).DefaultPosition(300).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderUcrPartColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DeclarationUcrPartNumber),
                70).DefaultPosition(400).CreateColumn();

            // The mask pairs the project mask type DateTimeAdvancingCaret with the .NET "g"
            // pattern, which is general date with short time. A value therefore shows a date plus
            // hours and minutes, without seconds. The same mask is repeated on the status and
            // destination date-time columns.
            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderArrivalDateTimeColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.ArrivalDateTime),
                105).DefaultPosition(500).Mask(CYRETIXMaskType.DateTimeAdvancingCaret, "g").CreateColumn();

            // Status of entry and Ics share the narrowest width in this grid, 50.
            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderSoeColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.StatusOfEntry),
                50).DefaultPosition(600).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderIcsColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.Ics),
                50).DefaultPosition(700).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderCustomsStatusCodeColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.CustomsStatusCode),
                130).DefaultPosition(800).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderStatusDateTimeColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.StatusDateTime),
                105).DefaultPosition(900).Mask(CYRETIXMaskType.DateTimeAdvancingCaret, "g").CreateColumn();

            // State gets 250, the widest of all sixteen columns.
            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderStateColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.State),
                250).DefaultPosition(1000).CreateColumn();

            // Add optional columns
            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderDestinationPortColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DestinationPort),
                100).DefaultPosition(1100).DefaultVisible(false).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderDestinationShedColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DestinationShed),
                100).DefaultPosition(1200).DefaultVisible(false).CreateColumn();

            // Destination date is the only hidden column that carries a mask. At 130 it is also
            // wider than the 105 given to the two visible date-time columns.
            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderDestinationDateColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.DestinationDateTime),
                130).DefaultPosition(1300).DefaultVisible(false).Mask(CYRETIXMaskType.DateTimeAdvancingCaret, "g").CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderTransportIdColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.TransportIdentity),
                100).DefaultPosition(1400).DefaultVisible(false).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderTransportNationalityColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.TransportNationality),
                100).DefaultPosition(1500).DefaultVisible(false).CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.DepMainListGridBuilderTransportModeColumnCaption,
                Utilities.GetMemberName<DepListViewObject>(x => x.TransportModeDescription),
                100).DefaultPosition(1600).DefaultVisible(false).CreateColumn();
        }

        /// <summary>
        /// These settings match the consolidation list grid except for the context menu.
        /// AllowGroupBy is not set here, unlike in the job list grids.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The menu is referred to by a plain string, so a mistyped value is not caught at
            // compile time.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://depListContextMenu";
        }
    }
}
