// Written for the build: the two safety and security grid builders CdsModule registers and no file holds, in the form of
// DeclarationReportsGridBuilder (GridBuilders/Customs.CDS.cs), with the column captions Resources holds for them.
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.DeclarationReportsDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    /// <summary>
    /// Builds the grid for safety and security declaration search results: nine columns bound by
    /// property name to FindSafetyAndSecurityDeclarationViewObject, read-only, sortable and with
    /// one row selected at a time.
    /// </summary>
    [GridBuilderId("6f0c2a5e-3b8d-4f47-9a51-2d7e0c1b9a11")]
    public class FindSafetyAndSecurityDeclarationGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each binding name comes from a lambda passed to Utilities.GetMemberName, so the binding
        /// is tied to a real view-object property. A rename that misses one of these lambdas fails
        /// to compile rather than leaving a stale string. DefaultPosition runs from 100 to 900 in
        /// steps of 100, in the same order the columns are added.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The third argument is 100 for the three reference columns, 80 for the three
            // date-time columns and 60 for Status, CreatedBy and ModifiedBy.
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderTraderReferenceColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.TraderReference), 100)
                                .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderLocalReferenceNumberColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.LocalReferenceNumber), 100)
                                .DefaultPosition(200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderMovementReferenceNumberColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.MovementReferenceNumber), 100)
                                .DefaultPosition(300).DefaultVisible(true).CreateColumn();
            // Status is narrower, at 60, than StatusDateTime next to it at 80.
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderStatusColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.Status), 60)
                                .DefaultPosition(400).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderStatusDateTimeColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.StatusDateTime), 80)
                                .DefaultPosition(500).DefaultVisible(true).CreateColumn();
            // The created and modified columns fill positions 600 to 900, after the declaration's
            // own reference and status columns.
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderCreatedOnColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.CreatedOn), 80)
                                .DefaultPosition(600).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderCreatedByColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.CreatedBy), 60)
                                .DefaultPosition(700).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderModifiedOnColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.ModifiedOn), 80)
                                .DefaultPosition(800).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.FindSafetyAndSecurityDeclarationGridBuilderModifiedByColumnCaption, Utilities.GetMemberName<FindSafetyAndSecurityDeclarationViewObject>(x => x.ModifiedBy), 60)
                                .DefaultPosition(900).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// With multi-select off, any code that reads this grid's selection gets at most one
        /// declaration row. Editing is blocked, but the user can still reorder rows by sorting.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowSort = true;
        }
    }

    /// <summary>
    /// Lists a safety and security declaration's reports in a two-column, read-only grid that,
    /// unlike the search grid above, lets several rows be selected together.
    /// </summary>
    [GridBuilderId("0b6d7e43-95c2-4b0e-8f6a-77c3d1e4a522")]
    public class SafetyAndSecurityDeclarationReportsGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions start at 200 rather than 100, and the report name is twice as wide as its date
        /// (100 against 50).
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The captions come from the shared DeclarationReport resources, not from entries
            // named after this builder.
            this.GridViewAdapter.AddColumn(Resources.DeclarationReportNameCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationReportsListViewObject>(x => x.ReportName), 100)
                                .DefaultPosition(200).DefaultVisible(true).CreateColumn();
            this.GridViewAdapter.AddColumn(Resources.DeclarationReportDatedCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationReportsListViewObject>(x => x.ReportDate), 50)
                                .DefaultPosition(300).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// This grid turns off the border, the record indicator and grouping. The search grid
        /// leaves all three at whatever SequoiaEntityGridBuilderBase sets.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // With multi-select on, the selection may hold several report rows, so code reading it
            // must handle more than one.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
