/*
 * Lays out a read-only log of offline export messages with two columns, time and action, bound to
 * CdsOfflineExportMessageLogViewObject. Users may filter columns and use best-fit. They cannot
 * sort, group, customise columns or select several rows.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Implements a <see cref="SequoiaEntityGridBuilderBase" /> class for the offline export messages.
    /// </summary>
    public class OfflineExportMessagesGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Configures the grid columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Time uses a DateTime mask with format "g", which in .NET format strings is the
            // general short date and short time pattern. A value therefore shows the date plus
            // hours and minutes, without seconds.
            base.GridViewAdapter.AddColumn(Resources.MessageLogGridBuilderTimeColumnCaption, Utilities.GetMemberName<CdsOfflineExportMessageLogViewObject>(x => x.Time), 90).DefaultPosition(100).Mask(CYRETIXMaskType.DateTime, "g").DefaultVisible(true).CreateColumn();
            base.GridViewAdapter.AddColumn(Resources.MessageLogGridBuilderActionColumnCaption, Utilities.GetMemberName<CdsOfflineExportMessageLogViewObject>(x => x.Action), 120).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            base.GridViewAdapter.AllowMultipleRowSelect = false;
            base.GridViewAdapter.ShowBorder = false;
            base.GridViewAdapter.ShowRecordIndicator = false;
            base.GridViewAdapter.ReadOnly = true;
            // Filtering is enabled while sorting is off, so users can narrow the log but cannot
            // reorder its rows.
            base.GridViewAdapter.AllowColumnFiltering = true;
            base.GridViewAdapter.AllowBestFitOptions = true;
            base.GridViewAdapter.AllowColumnCustomisation = false;
            base.GridViewAdapter.AllowSort = false;
            base.GridViewAdapter.AllowCustomisationSaving = false;
            base.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
