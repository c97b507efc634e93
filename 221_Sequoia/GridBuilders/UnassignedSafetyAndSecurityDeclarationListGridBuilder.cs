/*
 * Configures a read-only, single-select grid of UnassignedSafetyAndSecurityDeclarationSummary rows
 * through the same two overrides of SequoiaEntityGridBuilderBase as the other builders.
 * ConfigureColumns adds six columns, each visible by default and bound to a summary property
 * through a lambda. ConfigureGridSettings sets ten grid options explicitly, including several that
 * the other builders here leave unset.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    public class UnassignedSafetyAndSecurityDeclarationListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions run from 100 to 600 in steps of 100 and follow declaration order. The four
        /// text columns are 150 wide, the creation date is 110 and the status is 200, the widest.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderTraderReferenceCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.TraderReference),
                150)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderConsignorCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.Consignor),
                150)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderConsigneeCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.Consignee),
                150)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderLocalReferenceNumberCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.LocalReferenceNumber),
                150)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // The creation date uses the "G" mask, which is the .NET general date with long time
            // pattern, the same as the creation column of the job list.
            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderCreationDateCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.CreationDate),
                110)
                .DefaultPosition(500)
                .Mask(CYRETIXMaskType.DateTime, "G")
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(
                Properties.Resources.UnassignedSafetyAndSecurityDeclarationListGridBuilderStatusCaption,
                Utilities.GetMemberName<UnassignedSafetyAndSecurityDeclarationSummary>(x => x.DeclarationStatus),
                200)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Sorting, filtering and column customisation are switched on. Grouping, best fit, the
        /// record indicator and the saving of customisations are switched off, and the border is
        /// shown.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Customisation is allowed while AllowCustomisationSaving is false below, so the two
            // flags must be read together when changing how layouts persist.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
