/*
 * Sets up a read-only, multi-select grid that lists declarations awaiting acceptance, one row per
 * DeclarationAwaitingAcceptanceListViewObject. ConfigureColumns adds ten columns whose captions
 * come from the Resources file and whose bindings come from property-name lambdas.
 * ConfigureGridSettings enables sorting, column customisation with saving, and a context menu
 * identified by URI. Both overrides only configure the GridViewAdapter supplied by
 * SequoiaEntityGridBuilderBase.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    public class DeclarationsAwaitingAcceptanceGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Columns sit at DefaultPosition 100 to 1000 in steps of 100, matching the order of the
        /// calls, and every one is visible by default. A new column given position 450 would fall
        /// between the UCR and its part number without renumbering the others.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceWarehouseIdColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.WarehouseAuthorisation),
                100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceDeclarationTypeColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.DeclarationType),
                120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceBadgeCodeColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.BadgeCode),
                80)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // At 240 this is the widest column, and the UCR part number follows it in a narrow
            // 75-wide column at the next position.
            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceDeclarationUcrColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.DeclarationUcr),
                240)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceDeclarationUcrPartColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.DeclarationUcrPartNumber),
                75)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceTraderReferencerColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.TraderReference),
                120)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceConsignorColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.ConsignorName),
                180)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceConsigneeColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.ConsigneeName),
                180)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceDeclarationStatusColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.DeclarationStatus),
                160)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();

            // Only the creation date has a mask. The "g" format shows it as a general date with
            // short time, while the other nine columns display their values unformatted.
            GridViewAdapter.AddColumn(
                Resources.DeclarationsAwaitingAcceptanceCreationDateColumnCaption,
                Utilities.GetMemberName<DeclarationAwaitingAcceptanceListViewObject>(x => x.CreatedOn),
                120)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .CreateColumn();
        }

        /// <summary>
        /// Rows cannot be edited, but several can be selected at once. Layout changes the user
        /// makes can be kept, because both column customisation and customisation saving are on.
        /// Settings not assigned here, such as filtering and grouping, keep whatever the adapter
        /// defaults to.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = "contextMenu://customsWarehousingDeclarationsAwaitingAcceptanceContextMenu";
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
        }
    }
}
