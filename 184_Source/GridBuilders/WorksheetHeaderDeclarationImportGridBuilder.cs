/*
 * Defines a read-only, single-row grid that lists worksheet header rows, one column per property
 * of CdsWorksheetRowSelectionHeaderViewObject. It does this by overriding two configuration hooks
 * of SequoiaEntityGridBuilderBase. ConfigureColumns declares fifteen columns, all visible by
 * default, each with a resource caption and a bound property. ConfigureGridSettings sets the
 * grid's behaviour flags. Both methods work only through the inherited GridViewAdapter.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
    using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Adds no fields or state of its own, so the column set and grid flags are the only things
    /// that differ from other builders based on SequoiaEntityGridBuilderBase.
    /// </summary>
    public class WorksheetHeaderDeclarationImportGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Every column follows the same chain: AddColumn with a caption, a bound member and a
        /// number, then DefaultPosition, DefaultVisible and finally CreateColumn. A column left
        /// without CreateColumn would be described but never built.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The bound member is taken from a lambda rather than written as text, so renaming a
            // view object property without updating this lambda fails at compile time instead of
            // leaving a column bound to a missing name.
            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderReferenceColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.WorksheetReference), 100)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            // Default positions rise in steps of 100, from 100 for the reference up to 1500 for
            // gross mass, matching the order of the calls. A new column placed between two
            // existing ones, for example at 250 between Type and Customer, needs no renumbering.
            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderTypeColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.WorksheetType), 80)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderCustomerColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.Customer), 150)
                .DefaultPosition(300).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderInvoiceNumberColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.InvoiceNumber), 100)
                .DefaultPosition(400).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderPurchaseOrderNumberColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.PurchaseOrderNumber), 135)
                .DefaultPosition(500).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderShipmentDateColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.ShipmentDate), 100)
                .DefaultPosition(600).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderShipmentMasterColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.ShipmentMaster), 100)
                .DefaultPosition(700).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderShipmentHouseColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.ShipmentHouse), 100)
                .DefaultPosition(800).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderTransportIdentityColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.TransportIdentity), 100)
                .DefaultPosition(900).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderDeliveryTermsColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.DeliveryTerms), 100)
                .DefaultPosition(1000).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderDeliveryTermLocationColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.DeliveryTermLocation), 130)
                .DefaultPosition(1100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderWarehouseColumnCaption, 
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.Warehouse), 135)
                .DefaultPosition(1200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderSupplierColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.Supplier), 100)
                .DefaultPosition(1300).DefaultVisible(true).CreateColumn();

            // Net and gross mass are bound like the text columns, with no format given here, so
            // how they are displayed depends on the property type and the adapter.
            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderNetMassColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.NetMass), 100)
                .DefaultPosition(1400).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.WorksheetHeaderDeclarationImportGridBuilderGrossMassColumnCaption,
                Utilities.GetMemberName((CdsWorksheetRowSelectionHeaderViewObject x) => x.GrossMass), 100)
                .DefaultPosition(1500).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Controls what the user may do with the grid, as opposed to what it shows.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // With multiple selection turned off, at most one header row can be selected at a
            // time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // Read-only means rows can be browsed and selected but not edited in place.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            // Users may rearrange or hide columns and sort rows, but with saving turned off those
            // changes are not stored, so each new grid starts again from the default positions and
            // visibility above.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
