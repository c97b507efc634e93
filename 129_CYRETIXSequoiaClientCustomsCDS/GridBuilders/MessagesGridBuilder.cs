/*
 * Shows CdsMessageLogViewObject entries as a read-only message log with two columns, time at
 * position 100 and action at position 200. Filtering and best-fit are on and sorting is off.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    /// <summary>
    /// Data grid containing the message log.
    /// </summary>
    public class MessagesGridBuilder : SequoiaEntityGridBuilderBase<CdsMessageLogViewObject>
    {
        protected override void ConfigureColumns()
        {
            // "g" is the .NET general pattern of short date and short time. The time column
            // therefore shows the date with hours and minutes but no seconds, in the order the
            // current culture sets.
            GridViewAdapter.AddColumn(
                    Resources.MessageLogGridBuilderTimeColumnCaption,
                    Utilities.GetMemberName<CdsMessageLogViewObject>(x => x.Time),
                    columnWidth: 90
                )
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.DateTime, "g")
                .DefaultVisible(true)
                .CreateColumn();

            // Unlike the time column, action has no mask.
            GridViewAdapter.AddColumn(
                    Resources.MessageLogGridBuilderActionColumnCaption,
                    Utilities.GetMemberName<CdsMessageLogViewObject>(x => x.Action),
                    columnWidth: 120
                )
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }


        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;

            // With ReadOnly true the log is view-only, and filtering and best-fit are the only
            // optional features left on.
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
