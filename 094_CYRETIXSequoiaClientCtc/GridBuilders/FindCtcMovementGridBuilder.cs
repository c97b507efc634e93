/*
 * Defines the columns and behaviour of the read-only grid that lists movement search results.
 * ConfigureColumns registers each column through the GridViewAdapter builder chain with a caption,
 * a field name, a width, a default position and default visibility, and CreateColumn completes
 * each entry. ConfigureGridSettings then allows one row to be selected at a time and lets users
 * filter, sort, rearrange and save columns, while grouping stays off.
 */
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class FindCtcMovementGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Default positions climb in steps of 100, which leaves gaps for new columns. The hidden
        /// columns at 1620, 1640, 1660 and 1680 use these gaps to sit between TotalGrossMass (1600)
        /// and CreatedOn (1700) without renumbering the others.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Each chain must end with CreateColumn. The second argument is the field name, so it
            // must match the property on the row objects exactly, including case.
            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTypeColumnNameCaption, "Type", 150)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTraderReferenceColumnCaption, "TraderReference", 200)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderLocalReferenceColumnCaption, "LocalReferenceNumber", 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderMovementReferenceNumberColumnCaption, "MovementReferenceNumber", 150)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderStatusColumnCaption, "Status", 100)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // Three columns get the sortable-date mask with the "g" format: StatusDateTime here,
            // CreatedOn and ModifiedOn. TransportDateTime, IntoTransitDateTime and
            // WriteOffDateTime are added without any mask.
            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderStatusDateTimeColumnCaption, "StatusDateTime", 100)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.DateIsoSortableDecimal, "g")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderGuaranteeReferenceNumberColumnCaption, "GuaranteeReferenceNumber", 150)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderGuaranteeAmountColumnCaption, "GuaranteeAmount", 120)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderGuaranteeCurrencyColumnCaption, "GuaranteeCurrency", 120)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderProcedureColumnCaption, "Procedure", 100)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderCustomerNameColumnCaption, "CustomerName", 100)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderConsignorNameColumnCaption, "ConsignorName", 100)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderConsigneeNameColumnCaption, "ConsigneeName", 100)
                .DefaultPosition(1200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTransportCountryColumnCaption, "TransportCountry", 100)
                .DefaultPosition(1300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTransportIdentityColumnCaption, "TransportIdentity", 100)
                .DefaultPosition(1400)
                .DefaultVisible(true)
                .CreateColumn();


            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTransportDateTimeColumnCaption, "TransportDateTime", 100)
                .DefaultPosition(1500)
                .DefaultVisible(true)
                .CreateColumn();


            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderTotalGrossMassColumnCaption, "TotalGrossMass", 100)
                .DefaultPosition(1600)
                .DefaultVisible(true)
                .CreateColumn();

            // This and the next three columns default to hidden. Users can show them through
            // column customisation.
            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderIntoTransitDateTimeColumnCaption, "IntoTransitDateTime", 120)
                .DefaultPosition(1620)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderWriteOffDateTimeColumnCaption, "WriteOffDateTime", 120)
                .DefaultPosition(1640)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderDepartureCustomsOfficeColumnCaption, "DepartureCustomsOffice", 150)
                .DefaultPosition(1660)
                .DefaultVisible(false)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderDestinationCustomsOfficeColumnCaption, "DestinationCustomsOffice", 150)
                .DefaultPosition(1680)
                .DefaultVisible(false)
                .CreateColumn();
 
            // CreatedOn takes the same mask and "g" format as StatusDateTime, so the two date
            // columns display alike.
            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderCreatedOnColumnCaption, "CreatedOn", 100)
                .DefaultPosition(1700)
                .Mask(CYRETIXMaskType.DateIsoSortableDecimal, "g")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderCreatedByColumnCaption, "CreatedBy", 100)
                .DefaultPosition(1800)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderModifiedOnColumnCaption, "ModifiedOn", 100)
                .DefaultPosition(1900)
                .Mask(CYRETIXMaskType.DateIsoSortableDecimal, "g")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderModifiedByColumnCaption, "ModifiedBy", 100)
                .DefaultPosition(2000)
                .DefaultVisible(true)
                .CreateColumn();

            // ExternalReferences is the last column at 2100 and is hidden by default. It is wider
            // (180) than most columns.
            GridViewAdapter.AddColumn(Resources.FindCtcDeclarationGridBuilderExternalReferencesColumnCaption, "ExternalReferences", 180)
                .DefaultPosition(2100)
                .DefaultVisible(false)
                .CreateColumn();
        }


        /// <summary>
        /// These flags make the grid a browse-only list. The record indicator is off and the border
        /// is shown.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time, so anything that acts on the selection gets
            // at most one row.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // Rows cannot be edited here, although columns can still be filtered, sorted and
            // customised.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            // Saving customisation keeps users' column order and visibility choices, so
            // DefaultPosition and DefaultVisible only set the starting layout.
            GridViewAdapter.AllowCustomisationSaving = true;
            // Grouping and best-fit are disabled, while sorting and filtering remain on.
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
