/*
 * Sets up a read-only results grid for ICS declaration searches, with nine columns for the
 * reference numbers, the status with its time, and who created and last modified each declaration.
 * ConfigureColumns and ConfigureGridSettings override hooks of SequoiaEntityGridBuilderBase, and
 * both work only through its GridViewAdapter. Users can filter, sort and customise the columns and
 * have that layout saved, but they cannot edit rows, group rows or use best-fit.
 */
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class FindIcsDeclarationGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Default positions run from 0 to 800 in steps of 100 and set the starting column
            // order. The quoted string is the row property that the column binds to. The number
            // after it is 200 for the reference and status columns and 150 for the date and user
            // columns.
            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderReferenceUCRColumnNameCaption, "ReferenceUcr", 200)
                        .DefaultPosition(0)
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderLocalReferenceNumberColumnNameCaption, "LocalReferenceNumber", 200)
                        .DefaultPosition(100)
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderMovementReferenceNumberColumnNameCaption, "MovementReferenceNumber", 200)
                        .DefaultPosition(200)
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderStatusColumnCaption, "Status", 200)
                        .DefaultPosition(300)
                        .DefaultVisible(true)
                        .CreateColumn();

            // The DateTime mask uses the standard "g" pattern, which gives a short date plus a
            // short time with no seconds. CreatedOn and ModifiedOn below use the same mask, so all
            // three timestamp columns look alike.
            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderStatusDateTimeColumnCaption, "StatusDateTime", 150)
                        .DefaultPosition(400)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderCreatedOnColumnCaption, "CreatedOn", 150)
                        .DefaultPosition(500)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderCreatedByColumnCaption, "CreatedBy", 150)
                        .DefaultPosition(600)
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderModifiedOnColumnCaption, "ModifiedOn", 150)
                        .DefaultPosition(700)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultVisible(true)
                        .CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.FindIcsDeclarationGridBuilderModifiedByColumnCaption, "ModifiedBy", 150)
                        .DefaultPosition(800)
                        .DefaultVisible(true)
                        .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Single-row selection together with ReadOnly means the user picks one declaration at
            // a time and cannot change any cell.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            // Best-fit is off, but column customisation and customisation saving are both on, so a
            // user's own arrangement of columns is saved.
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            // Grouping is off, which keeps the results as a flat list that can still be filtered
            // and sorted.
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
