/*
 * Defines the column layout and grid behaviour for a read-only, single-selection declaration
 * search list. ConfigureColumns takes most field names from the DeclarationSearch property
 * descriptors and declares each column as a fluent chain that starts with AddColumn and ends with
 * CreateColumn. Three columns instead use fixed unbound keys and get their values from a converter
 * object. ConfigureGridSettings sets grid-wide flags and the context menu key. Both methods
 * override GridBuilderBase hooks, so that base class decides when they run and in which order.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders
{
    public class DeclarationSearchGridBuilder : GridBuilderBase
    {
        /// <summary>
        /// DefaultPosition rises steadily down this method, from 100 to 3800, so reading top to
        /// bottom gives the default column order. Most steps are 100, and steps of 50 slot some
        /// columns between their neighbours. Values left unused, such as 3300, are free for a new
        /// column, so it can be placed without renumbering the others.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Bound columns take their field name from the descriptor's Name rather than from a
            // string literal, so the binding stays tied to the entity property names.
            var entityPropertyDescriptor = EntityPropertyDescriptors.DeclarationSearch;

            // The regular-expression mask accepts one to four ASCII letters and nothing more,
            // because of the ^ and $ anchors and the {1,4} count. For example, "IM" and "EXPT"
            // match, while "IMPORT" (six letters) and "A1" (contains a digit) do not.
            GridViewAdapter.AddColumn(Resources.DeclarationTypeColumnCaption, entityPropertyDescriptor.DeclarationType.Name, 120)
                           .DefaultPosition(100)
                           .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.RegularExpression, "^[A-Za-z]{1,4}$")
                           .CreateColumn();

            // This is the first of three unbound columns, all keyed with the
            // UnboundDeclarationListGrid prefix. The key is a literal rather than a descriptor
            // property, and DeclarationSearchUcrDataConverter supplies the value shown.
            GridViewAdapter.AddColumn(Resources.DeclarationUcrColumnCaption, "UnboundDeclarationListGridDeclarationUcrColumn", 180)
                           .DefaultPosition(200)
                           .UnboundConverter(new DeclarationSearchUcrDataConverter())
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.BadgeCodeColumnCaption, entityPropertyDescriptor.Badge.Name, 80)
                           .DefaultPosition(300)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, entityPropertyDescriptor.HeaderConsigneeName.Name, 100)
                           .DefaultPosition(400)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, entityPropertyDescriptor.HeaderConsignorName.Name, 100)
                           .DefaultPosition(500)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ImporterNameColumnCaption, entityPropertyDescriptor.HeaderImporterName.Name, 100)
                           .DefaultPosition(600)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ExporterNameColumnCaption, entityPropertyDescriptor.HeaderExporterName.Name, 100)
                           .DefaultPosition(700)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SellerNameColumnCaption, entityPropertyDescriptor.HeaderSellerName.Name, 100)
                           .DefaultPosition(800)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.BuyerNameColumnCaption, entityPropertyDescriptor.HeaderBuyerName.Name, 100)
                           .DefaultPosition(900)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.RepresentativeNameColumnCaption, entityPropertyDescriptor.HeaderRepresentativeName.Name, 100)
                           .DefaultPosition(1000)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.JobReferenceColumnCaption, entityPropertyDescriptor.JobReference.Name, 120)
                           .DefaultPosition(1100)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TraderReferenceColumnCaption, entityPropertyDescriptor.TraderReference.Name, 110)
                           .DefaultPosition(1200)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.MasterColumnCaption, entityPropertyDescriptor.Master.Name, 120)
                           .DefaultPosition(1300)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.HouseColumnCaption, entityPropertyDescriptor.House.Name, 120)
                           .DefaultPosition(1400)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SplitReferenceColumnCaption, entityPropertyDescriptor.Split.Name, 40)
                           .DefaultPosition(1500)
                           .CreateColumn();

            // This column is unbound like the UCR column.
            // DeclarationSearchFormattedEntryNumberDataConverter supplies the displayed entry
            // number, which is kept separate from the bound MRN column at 1700.
            GridViewAdapter.AddColumn(Resources.EntryNumberColumnCaption, "UnboundDeclarationListGridEntryNumberColumn", 150)
                           .DefaultPosition(1600)
                           .UnboundConverter(new DeclarationSearchFormattedEntryNumberDataConverter())
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.MrnGridColumnCaption, entityPropertyDescriptor.MovementreferenceNumber.Name, 150)
                           .DefaultPosition(1700)
                           .CreateColumn();

            // Both date columns here use the mask pattern "g". Read as a .NET standard format
            // string, that shows the date and a short time without seconds, unlike the "G" used in
            // the entry reports grid.
            GridViewAdapter.AddColumn(Resources.EntryAcceptanceTimeColumnCaption, entityPropertyDescriptor.AcceptanceDate.Name, 150)
                           .DefaultPosition(1800)
                           .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TaxpointDateColumnCaption, entityPropertyDescriptor.TaxPointDate.Name, 120)
                           .DefaultPosition(1850)
                           .Mask(Infrastructure.DevForce.Enums.CYRETIXMaskType.DateTime, "g")
                           .CreateColumn();            
            GridViewAdapter.AddColumn(Resources.RouteColumnCaption, entityPropertyDescriptor.Route.Name, 50)
                           .DefaultPosition(1900)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SoeColumnCaption, entityPropertyDescriptor.StatusOfExportEntry.Name, 40)
                           .DefaultPosition(2000)
                           .CreateColumn();

            // The money columns alternate between a total and its paid amount. Each total sits on
            // a hundred and its paid column on the following fifty: duty at 2100/2150, VAT at
            // 2200/2250, other at 2300/2350 and revenue at 2400/2450. This keeps every pair
            // adjacent in the default order.
            GridViewAdapter.AddColumn(Resources.TotalDutyCaption, entityPropertyDescriptor.TotalDuty.Name, 75)
                           .DefaultPosition(2100)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DutyPaidColumnCaption, entityPropertyDescriptor.DutyPaid.Name, 75)
                           .DefaultPosition(2150)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TotalVatCaption, entityPropertyDescriptor.TotalVat.Name, 70)
                           .DefaultPosition(2200)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VatPaidColumnCaption, entityPropertyDescriptor.VatPaid.Name, 70)
                           .DefaultPosition(2250)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TotalOtherCaption, entityPropertyDescriptor.TotalOther.Name, 80)
                           .DefaultPosition(2300)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.OtherPaidColumnCaption, entityPropertyDescriptor.OtherRevenuePaid.Name, 80)
                           .DefaultPosition(2350)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TotalRevenueCaption, entityPropertyDescriptor.TotalRevenue.Name, 95)
                           .DefaultPosition(2400)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TotalPaidColumnCaption, entityPropertyDescriptor.RevenuePaid.Name, 95)
                           .DefaultPosition(2450)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationStatusSummaryColumnCaption, entityPropertyDescriptor.DeclarationStatus.Name, 160)
                           .DefaultPosition(2500)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.MasterUcrColumnCaption, entityPropertyDescriptor.MasterUcr.Name, 150)
                           .DefaultPosition(2600)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.WarehouseCodeColumnCaption, entityPropertyDescriptor.WarehouseID.Name, 100)
                           .DefaultPosition(2700)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AirportOfLoadingCaption, entityPropertyDescriptor.AirportOfLoadingCode.Name, 100)
                           .DefaultPosition(2800)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsLocationColumnCaption, entityPropertyDescriptor.GoodsLocation.Name, 120)
                           .DefaultPosition(2850)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.RepresentationColumnCaption, entityPropertyDescriptor.Representation.Name, 100)
                           .DefaultPosition(2900)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CreatedByColumnCaption, entityPropertyDescriptor.CreatedBy.Name, 100)
                           .DefaultPosition(3000)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CreatedOnColumnCaption, entityPropertyDescriptor.CreatedOn.Name, 100)
                           .DefaultPosition(3100)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ModifiedByColumnCaption, entityPropertyDescriptor.ModifiedBy.Name, 100)
                           .DefaultPosition(3200)
                           .CreateColumn();

            // ModifiedOn jumps from 3200 to 3400, skipping 3300. Its order is unaffected, because
            // no column uses a value in between.
            GridViewAdapter.AddColumn(Resources.ModifiedOnColumnCaption, entityPropertyDescriptor.ModifiedOn.Name, 100)
                           .DefaultPosition(3400)
                           .CreateColumn();

            // From here to the end, every column passes DefaultVisible(false). NumberOfItems,
            // border transport mode, local reference number and the test declaration flag are
            // therefore configured but start out hidden.
            GridViewAdapter.AddColumn(Resources.DeclarationSearchNumberOfItemsCaption, entityPropertyDescriptor.NumberOfItems.Name, 100)
                           .DefaultPosition(3500)
                           .DefaultVisible(false)
                           .CreateColumn();

            // ReadOnly(true) sets the flag on this column and on the next two. The grid as a whole
            // is also made read-only in ConfigureGridSettings.
            GridViewAdapter.AddColumn(Resources.DeclarationSearcBorderTransportModeColumnCaption, entityPropertyDescriptor.BorderTransportMode.Name, 160)
                           .DefaultPosition(3600)
                           .ReadOnly(true)
                           .DefaultVisible(false)
                           .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationSearchLocalReferenceNumberColumnCaption, entityPropertyDescriptor.LocalReferenceNumber.Name, 160)
                           .DefaultPosition(3700)
                           .ReadOnly(true)
                           .DefaultVisible(false)
                           .CreateColumn();

            // This is the last column, at 3800, and the third unbound one.
            // TestDeclarationDataConverter produces its value in place of a descriptor property.
            GridViewAdapter.AddColumn(Resources.TestDeclarationColumnCaption, "UnboundDeclarationListGridTestDeclarationColumn", 160)
                               .DefaultPosition(3800)
                               .UnboundConverter(new TestDeclarationDataConverter())
                               .ReadOnly(true)
                               .DefaultVisible(false)
                               .CreateColumn();
        }

        /// <summary>
        /// These grid-wide switches go through the same adapter as the columns: only one row can be
        /// selected at a time, there is no border, editing is off and the best-fit options are
        /// disabled.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is named only by this URI string rather than by an object, so any
            // change to the text changes which menu the grid refers to.
            GridViewAdapter.ContextMenuUri = "contextMenu://ukDeclarationListContextMenu";
        }
    }
}
