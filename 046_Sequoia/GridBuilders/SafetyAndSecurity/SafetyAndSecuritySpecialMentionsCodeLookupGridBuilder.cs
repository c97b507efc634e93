using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders.SafetyAndSecurity
{
    /// <summary>
    /// This grid builder will construct a simplified standard Safety and Security lookup as used in the Finalise Container Details Safety and Security dialog.
    /// </summary>
    public class SafetyAndSecuritySpecialMentionsCodeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region methods

        /// <summary>
        /// Configures the columns of the grid.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.SafetyAndSecuritySpecialMentionsLookupGridBuilderCodeColumnCaption,
                Utilities.GetMemberName<ISafetyAndSecuritySpecialMentionsLookup>(x => x.Code), 60)
                .DefaultPosition(100)
                .DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(
                Resources.SafetyAndSecuritySpecialMentionsLookupGridBuilderDescriptionColumnCaption,
                Utilities.GetMemberName<ISafetyAndSecuritySpecialMentionsLookup>(x => x.Description), 200)
                .DefaultPosition(200)
                .DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// This method is used to configure the grid view.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
        #endregion
    }
}
