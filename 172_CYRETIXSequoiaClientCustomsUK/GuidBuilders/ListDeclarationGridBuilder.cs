/*
 * Defines the column layout and grid-wide options for a list of UK declarations by overriding the
 * two configuration hooks of GridBuilderBase. ConfigureColumns registers each column on the
 * inherited GridViewAdapter through a fluent chain that starts with AddColumn and ends with
 * CreateColumn. Each column is either bound to a property of IDeclarationListItem or given a fixed
 * unbound key whose cell value comes from a data converter. ConfigureGridSettings then sets
 * selection, border, editing, best-fit and context-menu options on the same adapter. Column
 * captions come from Resources rather than string literals.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    /// <summary>
    /// Declares no fields of its own; all of its work happens in the two overrides, which write to
    /// the inherited GridViewAdapter.
    /// </summary>
    public class ListDeclarationGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// Columns are added in ascending DefaultPosition order, from 100 to 3300, mostly in steps
        /// of 100. The gaps let a new column be placed between two existing ones by picking an
        /// unused value, without renumbering the rest; the part-number column does this with 575.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Bound columns take their field name from a lambda over IDeclarationListItem instead
            // of a string literal, so renaming or removing that property breaks compilation here.
            // The third argument, 120 here, is the size value passed to AddColumn for this column.
            GridViewAdapter.AddColumn(Resources.DeclarationTypeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.DeclarationTypeCode), 120)
                .DefaultPosition(100)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.BadgeCodeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.BadgeCode), 80)
                .DefaultPosition(150)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ConsigneeName), 100)
                .DefaultPosition(200)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ConsignorName), 100)
                .DefaultPosition(300)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationStatusSummaryColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.StatusSummary), 160)
                .DefaultPosition(400)
                .ReadOnly(true)
                .CreateColumn();
            // Unbound column: the key "UnboundDeclarationListGridDeclarationUcrColumn" matches no
            // property, and DeclarationListUcrDataConverter supplies the cell content. Every
            // unbound key in this method shares the UnboundDeclarationListGrid prefix and is
            // distinct.
            GridViewAdapter.AddColumn(Resources.DeclarationUcrColumnCaption, "UnboundDeclarationListGridDeclarationUcrColumn", 180)
                .DefaultPosition(500)
                .ReadOnly(true)
                .UnboundConverter(new DeclarationListUcrDataConverter())
                .CreateColumn();
            // Position 575 places the UCR part number between the UCR column at 500 and Master UCR
            // at 600, which keeps the UCR-related values adjacent.
            GridViewAdapter.AddColumn(Resources.DeclarationUcrPartNumberColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.DeclartionUcrPartNumber), 75)
                .DefaultPosition(575)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.MasterUcrColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.MasterUcr), 150)
                .DefaultPosition(600)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.NumberOfItemsColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ItemCount), 100)
                .DefaultPosition(700)
                .ReadOnly(true)
                .CreateColumn();
            // From here through the premises column at 2100, each chain adds
            // DefaultVisible(false), so these columns are defined but start hidden. The SOE and
            // ICS columns at 2200 and 2300 have no DefaultVisible call.
            GridViewAdapter.AddColumn(Resources.ConsigneeShortCodeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ConsigneeShortCode), 130)
                .DefaultPosition(800)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignorShortCodeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ConsignorShortCode), 130)
                .DefaultPosition(900)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            // Here UnboundConverter comes before ReadOnly, so the modifier calls do not follow one
            // fixed order across chains. CreateColumn is the last call in every chain.
            GridViewAdapter.AddColumn(Resources.ConsigneeAddressColumnCaption, "UnboundDeclarationListGridConsigneeAddressColumn", 250)
                .DefaultPosition(1000)
                .UnboundConverter(new ConsigneeAddressDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ConsignorAddressColumnCaption, "UnboundDeclarationListGridConsignorAddressColumn", 250)
                .DefaultPosition(1100)
                .UnboundConverter(new ConsignorAddressDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.TotalPackagesColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.TotalPackages), 100)
                .DefaultPosition(1200)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.DispatchCountryColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.DispatchIsoCode), 105)
                .DefaultPosition(1300)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.RepresentationColumnCaption, "UnboundDeclarationListGridRepresentationColumn", 100)
                .DefaultPosition(1400)
                .UnboundConverter(new DeclarantRepresentationDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.TransportCountryColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.TransportIsoCode), 120)
                .DefaultPosition(1500)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.TransportIdColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.TransportIdentification), 90)
                .DefaultPosition(1600)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.BorderTransportModeColumnCaption, "UnboundDeclarationListGridPBorderModeOfTransportColumn", 150)
                .DefaultPosition(1700)
                .UnboundConverter(new BorderModeOfTransportDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.InlandTransportModeColumnCaption, "UnboundDeclarationListGridInlandModeOfTransportColumn", 150)
                .DefaultPosition(1800)
                .UnboundConverter(new InlandModeOfTransportDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.TraderReferenceColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.TraderReference), 110)
                .DefaultPosition(1900)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsLocationColumnCaption, "UnboundDeclarationListGridGoodsLocationColumn", 110)
                .DefaultPosition(2000)
                .UnboundConverter(new GoodsLocationDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.PremisesColumnCaption, "UnboundDeclarationListGridPremisesAddressColumn", 120)
                .DefaultPosition(2100)
                .UnboundConverter(new PremisesPartyAddressDataConverter())
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            // SOE and ICS get the smallest size value in this method, 40 each.
            GridViewAdapter.AddColumn(Resources.SoeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.SoeCode), 40)
                .DefaultPosition(2200)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.IcsColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.IcsCode), 40)
                .DefaultPosition(2300)
                .ReadOnly(true)
                .CreateColumn();
            // Both acceptance-time columns use the DateTime mask with the "g" argument. Of the
            // two, only EntryAcceptanceTime below has no DefaultVisible(false) call.
            GridViewAdapter.AddColumn(Resources.AcceptanceTimeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.AcceptanceTime), 150)
                .DefaultPosition(2400)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.EntryAcceptanceTimeColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.EntryAcceptanceTime), 150)
                .DefaultPosition(2500)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .ReadOnly(true)
                .CreateColumn();
            // The entry number is not read straight from a property. It is an unbound column built
            // by DeclarationListFormattedEntryNumberDataConverter.
            GridViewAdapter.AddColumn(Resources.EntryNumberColumnCaption, "UnboundDeclarationListGridEntryNumberColumn", 150)
                .DefaultPosition(2600)
                .UnboundConverter(new DeclarationListFormattedEntryNumberDataConverter())
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.RouteColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.EntryRoute), 50)
                .DefaultPosition(2700)
                .ReadOnly(true)
                .CreateColumn();
            // CreatedOn, ModifiedOn and the other audit columns that follow have no Mask call,
            // unlike the two acceptance-time columns.
            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.CreatedOn), 150)
                .DefaultPosition(2800)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.DeclarationStatusColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.DeclarationStatusDescription), 220)
                .DefaultPosition(2900)
                .DefaultVisible(false)
                .ReadOnly(true)
                .CreateColumn();
            // This chain has no ReadOnly(true) call, unlike every other column in this method.
            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.JobReference), 120)
                .DefaultPosition(3000)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ModifiedOn), 150)
                .DefaultPosition(3100)
                .ReadOnly(true)
                .DefaultVisible(false)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.ModifiedBy), 200)
                .DefaultPosition(3200)
                .DefaultVisible(false)
                .ReadOnly(true)
                .CreateColumn();
            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<IDeclarationListItem>(x => x.CreatedBy), 200)
                .DefaultPosition(3300)
                .DefaultVisible(false)
                .ReadOnly(true)
                .CreateColumn();
        }
        

        /// <summary>
        /// Writes to the same GridViewAdapter on which ConfigureColumns registered the columns.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // This grid-level read-only flag is set alongside the per-column ReadOnly(true) calls
            // above.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // This URI names the context menu for this list; the offline entry builder sets a
            // different URI.
            GridViewAdapter.ContextMenuUri = "contextMenu://ukDeclarationListContextMenu";
        }
    }
}
