/*
 * Builds the read-only, single-select grid that lists UnassignedCdsDeclarationSummary records from
 * the CDS service client. Its ten columns run from declaration type through exporter, importer,
 * LRN, declaration UCR and part number, master UCR, trader reference and creation date to status.
 * ConfigureColumns binds every column to a summary property by name, and ConfigureGridSettings
 * sets border, sorting, filtering and customisation flags.
 * UnassignedCdsExportDeclarationListGridBuilder repeats this layout with Consignee in place of
 * Importer at position 300. The two lists stay alike only if shared columns are edited in both.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    internal class UnassignedCdsDeclarationListGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions run from 100 to 1000 in steps of 100, one per column in the order the
            // columns are added, so the default left-to-right order matches the order in the code.
            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderTypeColumn,
               Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.DeclarationType), 50)
               .DefaultPosition(100)
               .DefaultVisible()
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedCdsDeclarationListGridBuilderExporterCaption,
               Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.Exporter), 150)
               .DefaultPosition(200)
               .DefaultVisible()
               .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedCdsDeclarationListGridBuilderImporterCaption,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.Importer), 150)
                .DefaultPosition(300)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedCdsDeclarationListGridBuilderLrnCaption,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.LocalReferenceNumber), 150)
                .DefaultPosition(400)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderDUCRColumn,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.DeclarationUcr), 155)
                .DefaultPosition(500)
                .DefaultVisible()
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.DeclarationPartNumberColumnCaption,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.DeclarationUcrPartNumber), 60)
                .DefaultPosition(600)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderMUCRColumn,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.MasterUcr), 100)
                .DefaultPosition(700)
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderTraderReferenceColumn,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.TraderReference), 100)
                .DefaultPosition(800)
                .DefaultVisible()
                .CreateColumn();

            // CreationDate is the only masked column here: it uses the DateTime mask type with the
            // "G" pattern, which as a .NET standard format gives the general date with long time.
            GridViewAdapter.AddColumn(Resources.DeclarationsListGridBuilderCreatedOnColumn,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.CreationDate), 110)
                .DefaultPosition(900)
                .Mask(CYRETIXMaskType.DateTime, "G")
                .DefaultVisible()
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.UnassignedCdsDeclarationListGridBuilderStatusCaption,
                Utilities.GetMemberName<UnassignedCdsDeclarationSummary>(x => x.DeclarationStatus), 80)
                .DefaultPosition(1000)
                .DefaultVisible()
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            // The record indicator is hidden, and best-fit options and grouping are turned off,
            // which leaves the list as plain rows.
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Column customisation is allowed, but AllowCustomisationSaving is false, so these
            // flags let users rearrange columns without asking for the arrangement to be stored.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
