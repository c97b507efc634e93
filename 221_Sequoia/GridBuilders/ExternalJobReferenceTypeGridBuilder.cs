/*
 * Configures a read-only, sortable list grid of IExternalJobReferenceType entities. It has three
 * columns, for code, description and the user-defined flag, and each one is explicitly set visible
 * by default.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;

namespace CYRETIX.Sequoia.Client.Job.GridBuilders
{
    /// <summary>
    /// External Job Reference Type grid builder
    /// </summary>
    public class ExternalJobReferenceTypeGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configure grid columns
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ExternalJobReferenceTypeGridBuilderCodeColumnCaption, Utilities.GetMemberName<IExternalJobReferenceType>(x => x.Code), 120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ExternalJobReferenceTypeGridBuilderDescriptionColumnCaption, Utilities.GetMemberName<IExternalJobReferenceType>(x => x.Description), 200)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // This third and last column binds to the IsUserDefined flag at position 300, after
            // code at 100 and description at 200.
            GridViewAdapter.AddColumn(Resources.ExternalJobReferenceTypeGridBuilderIsUserDefinedColumnCaption, Utilities.GetMemberName<IExternalJobReferenceType>(x => x.IsUserDefined), 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configure Grid settings
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // Unlike the external job reference grid, this grid allows both sorting and saving of
            // column customisation, while grouping and multi-row selection stay off.
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = true;
            GridViewAdapter.AllowGroupBy = false;
            // The context menu URI names a menu of its own, separate from the job list and find
            // job menus.
            GridViewAdapter.ContextMenuUri = "contextMenu://ExternalJobReferenceTypeGridBuilder";
        }
    }
}
