/*
 * Sets up the grid that lists amendment requests. Three bound columns show each request's
 * reference, requested information and response, and a fourth unbound column holds an Add button.
 * The response column reads its combo box settings from a dictionary that callers fill through
 * AddLookupEditColumnSetting under GridConstants.AmendmentRequestsResponseCodes, so that key must
 * be registered before ConfigureColumns runs. Pressing the button runs AdditionalTextCommand,
 * which finds the selected row. If the row does not allow added text, an alert is shown; otherwise
 * the row is published as ShowAmendmentRequestAdditionalTextEvent through the event aggregator for
 * subscribers to handle.
 */
namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.XtraEditors;

    using Microsoft.Practices.Composite.Events;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ics.Constants;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
    using CYRETIX.Sequoia.Client.Ics.Events;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    /// <summary>
    /// Defines columns to be displayed with IcsAmendmentQueryAdditionalInformationViewObject entities
    /// in a grid control. 
    /// </summary>
    public class AmendmentRequestsGridBuilder : SequoiaEntityGridBuilderBase, IComboBoxColumnSettingsProvider
    {
        /// <summary>
        /// Holds combo box settings keyed by column name. It is filled only by
        /// AddLookupEditColumnSetting and is read when ConfigureColumns builds the response column.
        /// </summary>
        private readonly IDictionary<string, ComboBoxColumnSettings> m_ComboBoxColumnSettings = new Dictionary<string, ComboBoxColumnSettings>();
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private ICommand AdditionalTextCommand { get; }
        
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="commandFactory"></param>
        /// <param name="messageBoxService"></param>
        /// <param name="eventAggregator"></param>
        public AmendmentRequestsGridBuilder(
            IDelegateCommandFactory commandFactory,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator)
        {
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            // Wraps AdditionalTextCommandHandler in a command that ConfigureColumns later attaches
            // to the Add button column.
            AdditionalTextCommand = commandFactory.CreateDelegateCommand<object>(AdditionalTextCommandHandler);
        }

        /// <summary>
        /// Adds setting for a combo box column 
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="comboBoxColumnSettings"></param>
        public void AddLookupEditColumnSetting(string columnName, ComboBoxColumnSettings comboBoxColumnSettings)
        {
            // Dictionary.Add throws on a duplicate key, so each column name can be registered only
            // once per builder instance.
            m_ComboBoxColumnSettings.Add(columnName, comboBoxColumnSettings);
        }
        
        private void AdditionalTextCommandHandler(object obj)
        {
            // The command parameter is cast to the pressed ButtonEdit and its parent to the typed
            // grid control, and either cast throws if the types differ. Multi-row selection is
            // turned off in ConfigureGridSettings, so FirstOrDefault yields the selected row, or
            // null when nothing is selected.
            var request = ((GridViewControl<IcsAmendmentQueryAdditionalInformationViewObject>)((ButtonEdit)obj).Parent).SelectedRows.FirstOrDefault();
            if (request == null)
            {
                return;
            }

            // Rows whose CanAddText is false get an explanatory alert and no event, so subscribers
            // only receive rows that accept text.
            if (!request.CanAddText)
            {
                m_MessageBoxService.Alert(
                    Resources.UnsupportedActionMessageBoxWindowCaption,
                    Resources.AddingTextNotSupportedMessageBoxMainInstruction,
                    Resources.AmendmentRequestsAdditionalTextMessageBoxMessageText);

                return;
            }

            // The selected view object itself is the event payload. What happens next is up to
            // whoever subscribes.
            m_EventAggregator.GetEvent<ShowAmendmentRequestAdditionalTextEvent>().Publish(request);
        }
        
        /// <summary>
        /// Creates columns to display when binding to IcsAmendmentQueryAdditionalInformationViewObject collections.
        /// </summary>
        protected override void ConfigureColumns()
        {            
            // DefaultPosition values 0, 100, 200 and 300 order the columns from left to right. The
            // field names are plain strings and must match the view object's property names
            // exactly.
            GridViewAdapter                
                .AddColumn(
                    Resources.AmendmentRequestsGridBuilderReferenceColumnCaption,
                    "Reference",                    
                    60)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            GridViewAdapter                
                .AddColumn(
                    Resources.AmendmentRequestsGridBuilderRequestColumnCaption,
                    "RequestedInformation",
                    100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();

            // The dictionary indexer throws KeyNotFoundException when no settings were added under
            // this key, so AddLookupEditColumnSetting has to be called before the columns are
            // configured.
            GridViewAdapter                
                .AddColumn(
                    Resources.AmendmentRequestsGridBuilderResponseColumnCaption,
                    "ResponseCodeDisplayValue",
                    100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .ComboBox(m_ComboBoxColumnSettings[GridConstants.AmendmentRequestsResponseCodes])
                .SetDynamicRefreshForEditorControl(true)
                .CreateColumn();

            // This column is unbound: it shows no row data and exists only to host the Add button
            // wired to AdditionalTextCommand.
            GridViewAdapter                
                .AddColumn(
                    Resources.AmendmentRequestsGridBuilderAddTextColumnCaption,
                    GridBuilderNames.UnboundColumnAdditionalText,
                    50)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Button(
                    AdditionalTextCommand, 
                    Resources.Add)
                .CreateColumn();
        }

        /// <summary>
        /// Configures behaviours of grids that will be created by ConfigureAdapter method.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
            // The grid as a whole stays editable so the response combo box and the button work.
            // The first two columns are made read-only individually in ConfigureColumns.
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
