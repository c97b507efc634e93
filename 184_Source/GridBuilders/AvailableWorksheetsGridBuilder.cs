/*
 * Defines the columns and grid-wide options for a multi-select list of available worksheet
 * summaries, bound by member name to AvailableWorksheetSummaryViewObject.
 * AvailableWorksheetsGridBuilder overrides the two configuration hooks of
 * SequoiaEntityGridBuilderBase. ConfigureColumns adds each column through a GridViewAdapter fluent
 * chain, and every chain ends with CreateColumn. ConfigureGridSettings sets flags for the whole
 * grid. The injected event aggregator is kept only to hand to the check-box editor of the Use
 * column, together with the UseWorksheetHeaderEvent type argument.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CdsWorksheet.DataConverters;
using CYRETIX.Sequoia.Client.CdsWorksheet.Events;
using CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using CYRETIX.Sequoia.Client.CdsWorksheet.WorksheetsSelectionDialog;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;
using System;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    class AvailableWorksheetsGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Held only to be passed to the Use column's CheckEditRepository; nothing else in this
        /// class reads it, and the constructor stores it as given without a null check.
        /// </summary>
        readonly IEventAggregator m_EventAggregator;

        public AvailableWorksheetsGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        protected override void ConfigureColumns()
        {
            // Member names come from GetMemberName lambdas rather than string literals, so a
            // renamed view-object property is caught by the compiler. Use and AutoFinalise are the
            // only columns here set ReadOnly(false). Both are also protected from removal, locked
            // to the left and unsortable.
            GridViewAdapter
                .AddColumn(Resources.AvailableWorksheetsUseColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.Use), 75)
                .DefaultPosition(75)
                .PreventColumnRemoval(true)
                .LockColumn(FixedPosition.Left)
                .ReadOnly(false)
                .Repository(new CheckEditRepository<UseWorksheetHeaderEvent>(m_EventAggregator))
                .AllowSort(false)
                .CreateColumn();

            // Same settings as Use but without a repository editor. Its default position of 150 is
            // higher than Created On's 100 even though it is declared earlier.
            GridViewAdapter
                .AddColumn(Resources.AvailableWorksheetsFinaliseColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.AutoFinalise), 75)
                .DefaultPosition(150)
                .PreventColumnRemoval(true)
                .LockColumn(FixedPosition.Left)
                .ReadOnly(false)
                .AllowSort(false)
                .CreateColumn();

            // The "G" mask is the standard .NET general date/time pattern, short date followed by
            // long time.
            GridViewAdapter
                .AddColumn(Resources.CreatedOnColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.CreatedOn), 100)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "G")
                .CreateColumn();

            // Unbound column: "UnboundWorksheetRowStatusColumn" is not a view-object member, so
            // its cell image comes from UsedOnDeclarationIconDataConverter instead of a property.
            // Its caption is a literal rather than a resource, and filtering is turned off for it.
            GridViewAdapter
                .AddColumn("Used", "UnboundWorksheetRowStatusColumn", 50)
                .DefaultPosition(50)
                .UnboundImageConverter(new UsedOnDeclarationIconDataConverter())
                .ReadOnly(true)
                .AllowFilter(false)
                .PreventColumnRemoval(true)
                .CreateColumn();                            

            GridViewAdapter
                .AddColumn(Resources.WorksheetReferenceColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.WorksheetReference), 100)
                .DefaultPosition(200)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.TypeColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.WorksheetType), 60)
                .DefaultPosition(300)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.CustomerColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.Customer), 200)
                .DefaultPosition(350)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.InvoiceColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.InvoiceNumber), 100)
                .DefaultPosition(400)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.PurchaseOrderColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.PurchaseOrderNumber), 100)
                .DefaultPosition(500)
                .CreateColumn();

            // Shipment date, master, house and transport identifier (positions 600 to 900) are the
            // only four columns created with DefaultVisible(false).
            GridViewAdapter
                .AddColumn(Resources.ShipmentDateColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.ShipmentDate), 80)
                .DefaultPosition(600)
                .Mask(CYRETIXMaskType.DateTime, "G")
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.ShipmentMasterColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.ShipmentMaster), 150)
                .DefaultPosition(700)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.ShipmentHouseColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.ShipmentHouse), 150)
                .DefaultPosition(800)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.TransportIdColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.TransportIdentifier), 150)
                .DefaultPosition(900)
                .DefaultVisible(false)
                .CreateColumn();           

            // Delivery terms take positions 1100 and 1200, so no column in this grid uses 1000.
            GridViewAdapter
                .AddColumn(Resources.DeliveryTermColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.DeliveryTerms), 40)
                .DefaultPosition(1100)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.DeliveryTermLocationColumnCaption, this.GetMemberName<AvailableWorksheetSummaryViewObject>(x => x.DeliveryTermLocation), 100)
                .DefaultPosition(1200)
                .CreateColumn();            
        }
       
        protected override void ConfigureGridSettings()
        {                     
            // Several rows can be selected at once, unlike the single-select worksheet editor
            // grid. ReadOnly = true is set for the whole grid, while the Use and Finalise columns
            // set ReadOnly(false) on themselves.
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            
        }
    }
}
