/*
 * Extends the worksheet list grid with two editable columns, Use (Selected) and Finalise
 * (AutoFinalise), and allows several rows to be selected at once. The event aggregator is supplied
 * at construction. It is passed to the repository handler of the Use column, which is typed on
 * UseWorksheetRowEvent.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Events;
using CYRETIX.Sequoia.Client.Worksheet.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    /// <summary>
    /// Use this grid builder when returning a list of worksheet data
    /// </summary>
    internal class AvailableWorksheetsListGridBuilder : AvailableWorksheetListGridBuilder
    {
        /// <summary>
        /// This field is set only in the constructor and is read in ConfigureColumns to build the
        /// handler for the Use column.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        public AvailableWorksheetsListGridBuilder(IEventAggregator eventAggregator)
        {
            m_EventAggregator = eventAggregator;
        }

        protected override void ConfigureColumns()
        {            
            // The base columns are added first, and the two new columns are placed at positions 75
            // and 150 among them.
            base.ConfigureColumns();

            GridViewAdapter.AddColumn(Resources.AvailableWorksheetsUseColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.Selected), 75)
                .DefaultPosition(75)
                .PreventColumnRemoval(true)
                .LockColumn(FixedPosition.None)
                .ReadOnly(false)                
                .Repository(new UseWorksheetRowRepositoryHandler<UseWorksheetRowEvent>(m_EventAggregator))
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AvailableWorksheetsFinaliseColumnCaption, Utilities.GetMemberName<AvailableWorksheetRow>(x => x.AutoFinalise), 75)
                .DefaultPosition(150)
                .PreventColumnRemoval(true)
                .LockColumn(FixedPosition.None)
                .ReadOnly(false)
                .CreateColumn();
        }

        /// <summary>
        /// The only difference from the base settings is that several rows can be selected. All
        /// four settings are assigned again here instead of calling the base method.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = true;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
        }
    }
}
