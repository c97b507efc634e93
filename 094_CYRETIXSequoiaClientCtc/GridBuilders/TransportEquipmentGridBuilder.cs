/*
 * Builds the editable transport-equipment grid: container number and seal number columns, two
 * button columns and a read-only count of additional seals. Each button's command finds the grid
 * row holding the clicked editor, checks the fields the action needs, and either shows an alert or
 * publishes an event carrying that row. Another part of the program subscribes to the event and
 * carries out the action.
 */
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Events;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders
{
    public class TransportEquipmentGridBuilder :
        SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Both commands are created in the constructor and handed to the button columns in
        /// ConfigureColumns, so they must already be set when ConfigureColumns runs.
        /// </summary>
        private ICommand ApplicableItemNumberCommand { get; set; }
        private ICommand AdditionalSealsCommand { get; set; }

        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;

        public TransportEquipmentGridBuilder(IDelegateCommandFactory commandFactory,
                                                   IMessageBoxService messageBoxService,
                                                   IEventAggregator eventAggregator)
        {
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            ApplicableItemNumberCommand = commandFactory.CreateDelegateCommand<object>(ApplicableItemNumberCommandHandler);
            AdditionalSealsCommand = commandFactory.CreateDelegateCommand<object>(AdditionalSealsCommandHandler);
        }

        /// <summary>
        /// The parameter must be a ButtonEdit whose Parent is a
        /// GridViewControl&lt;CtcTransportEquipmentViewObject&gt;, or the casts throw
        /// InvalidCastException. With no selected row the click does nothing. Because multi-row
        /// select is off, FirstOrDefault sees at most one row.
        /// </summary>
        private void AdditionalSealsCommandHandler(object obj)
        {
            var edit = (ButtonEdit) obj;
            CtcTransportEquipmentViewObject transport = ((GridViewControl<CtcTransportEquipmentViewObject>) edit.Parent).SelectedRows.FirstOrDefault();
            if (transport == null)
            {
                return;
            }
            // Additional seals need both a container number and a first seal number. If either is
            // null or empty, the user gets an alert and no event is published.
            if (string.IsNullOrEmpty(transport.ContainerIdentificationNumber) || string.IsNullOrEmpty(transport.SealNumber))
            {
                AlertCannotAddItem(Resources.TransportEquipmentGridBuilderAdditionalSealsMessageBoxWindowCaption,
                    Resources.TransportEquipmentGridBuilderAdditionalSealsMessageBoxMainInstruction,
                    Resources.TransportEquipmentGridBuilderAdditionalSealsMessageBoxMessageText);
                return;
            }
            m_EventAggregator.GetEvent<ShowAdditionalSealsEvent>().Publish(transport);
        }

        private void AlertCannotAddItem(string caption, string mainInstruction, string text)
        {
            m_MessageBoxService.Alert(caption, mainInstruction, text);
        }

        /// <summary>
        /// Follows the same casts and steps as AdditionalSealsCommandHandler, but checks only the
        /// container number before publishing ShowApplicableItemNumbersEvent.
        /// </summary>
        private void ApplicableItemNumberCommandHandler(object obj)
        {
            var edit = (ButtonEdit) obj;
            CtcTransportEquipmentViewObject transport = ((GridViewControl<CtcTransportEquipmentViewObject>)edit.Parent).SelectedRows.FirstOrDefault();

            if (transport == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(transport.ContainerIdentificationNumber))
            {
                AlertCannotAddItem(Resources.TransportEquipmentGridBuilderApplicableItemNumberMessageBoxWindowCaption,
                    Resources.TransportEquipmentGridBuilderApplicableItemNumberMessageBoxMainInstruction,
                    Resources.TransportEquipmentGridBuilderApplicableItemNumberMessageBoxMessageText);
                return;
            }
            m_EventAggregator.GetEvent<ShowApplicableItemNumbersEvent>().Publish(transport);
        }

        protected override void ConfigureColumns()
        {
            // The mask allows letters, digits, spaces and the listed punctuation. Container
            // numbers may be 1 to 17 characters long.
            GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderContainerNumberCaption, "ContainerIdentificationNumber", 115)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, "^[a-zA-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,17}$")
                .CreateColumn();

            // The seal number mask uses the same character set but allows 1 to 20 characters.
            GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderSealrNumberCaption, "SealNumber", 80)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.Regex, "^[a-zA-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,20}$")
                .CreateColumn();

           // This is an unbound column named by a GridBuilderNames constant. It shows an Add
           // button wired to ApplicableItemNumberCommand instead of a data value.
           GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderApplicableItemNumberCaption, GridBuilderNames.UnboundColumnApplicableItemNumber, 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Button(ApplicableItemNumberCommand, Properties.Resources.Add)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderAdditionalSealsCaption, GridBuilderNames.UnboundColumnAdditionalSeals, 100)
                .DefaultPosition(400)
               .DefaultVisible(true)
               .Button(AdditionalSealsCommand, Properties.Resources.Add)
               .CreateColumn();

            // The grid itself can be edited, but the seal count is read-only, so it changes only
            // through the data behind it.
            GridViewAdapter.AddColumn(Resources.TransportEquipmentGridBuilderNoAdditionSealsCaption, "NumberOfAdditionalSeals", 100)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Editing is enabled, while sorting, filtering, customisation, saving and grouping are all
        /// off. Rows therefore stay in their given order and the columns stay fixed.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ShowRecordIndicator = false;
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
