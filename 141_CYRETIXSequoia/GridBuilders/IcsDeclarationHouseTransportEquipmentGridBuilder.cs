/*
 * Builds the editable transport equipment grid at house level and handles its button for adding
 * further seals. The constructor turns AdditionalSealsCommandHandler into a command, which
 * ConfigureColumns attaches to a button column. A click finds the selected row and checks that its
 * container identification number and seal number are set. It then either alerts the user through
 * the message box service or publishes ShowHouseAdditionalSealsEvent with the row. Apart from the
 * event type, the alert texts and the button width of 50 instead of 55, it matches the house-item
 * transport equipment builder, and it reuses that builder's column captions.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Ics.Constants;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseTransportEquipmentGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Reached only through AlertCannotAddItem, when the selected row is incomplete.
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Used only to publish ShowHouseAdditionalSealsEvent for a complete row.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// This single command instance is shared by every button in the additional seals column.
        /// </summary>
        private ICommand AdditionalSealsCommand { get; }

        public IcsDeclarationHouseTransportEquipmentGridBuilder(IDelegateCommandFactory commandFactory, IMessageBoxService messageBoxService, IEventAggregator eventAggregator)
        {
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            // The command has to be assigned here, because ConfigureColumns passes it to the
            // button column. A handler that is not yet set would leave the buttons with nothing to
            // run.
            AdditionalSealsCommand = commandFactory.CreateDelegateCommand<object>(AdditionalSealsCommandHandler);
        }

        /// <summary>
        /// obj is cast to ButtonEdit and its Parent to the typed grid control. Any other object
        /// makes the casts throw rather than fall through to the checks.
        /// </summary>
        private void AdditionalSealsCommandHandler(object obj)
        {
            // With multi-row selection off, the first selected row is the one the user clicked
            // from. FirstOrDefault gives null when nothing is selected.
            var householdTransportEquipmentViewObject = ((GridViewControl<IcsDeclarationHouseTransportEquipmentViewObject>)(object)((ButtonEdit)obj).Parent).SelectedRows.FirstOrDefault();

            // A null row means the click does nothing and no alert is shown.
            if (householdTransportEquipmentViewObject == null)
            {
                return;
            }

            // Extra seals are offered only when the container identification and main seal number
            // are both non-empty. For example, a row with "MSCU1234567" but no seal number gets
            // the alert instead.
            if (string.IsNullOrEmpty(householdTransportEquipmentViewObject.ContainerIdentificationNumber) ||
                string.IsNullOrEmpty(householdTransportEquipmentViewObject.SealNumber))
            {
                // The alert texts here come from the house-level resources, while the columns
                // reuse the house-item captions.
                AlertCannotAddItem(
                    Resources.IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxWindowCaption,
                    Resources.IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMainInstruction,
                    Resources.IcsDeclarationHouseTransportEquipmentGridBuilderSealsMessageBoxMessageText);

                return;
            }

            // Publishing is the only result of a valid click. A subscriber to
            // ShowHouseAdditionalSealsEvent receives the row and decides what to show.
            m_EventAggregator.GetEvent<ShowHouseAdditionalSealsEvent>().Publish(householdTransportEquipmentViewObject);
        }

        /// <summary>
        /// Forwards the three texts to the message box service unchanged, in the order caption,
        /// main instruction and text.
        /// </summary>
        private void AlertCannotAddItem(string caption, string mainInstruction, string text)
        {
            m_MessageBoxService.Alert(caption, mainInstruction, text);
        }

        protected override void ConfigureColumns()
        {
            // The text columns share one character-class mask and differ only in length limit: 10,
            // 3, 3, 17 and 20 characters, from the size-and-type column through to the seal
            // number.
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentContainerSizeAndTypeColumnCaption, "ContainerSizeAndType", 60)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,10}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentContainerPackedStatusColumnCaption, "ContainerPackedStatus", 65)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,3}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentContainerSupplierTypeColumnCaption, "ContainerSupplierType", 65)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,3}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentContainerIdentificationNumberColumnCaption, "ContainerIdentificationNumber", 75)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,17}$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentSealNumberColumnCaption, "SealNumber", 50)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegularExpression, "^[A-Z0-9 \\.,\\-\\(\\)/'\\+:=\\?\\{\\}\\[\\]!£\\$@|~^_#&%\\*;<>\\\\]{1,20}$")
                .CreateColumn();

            // The button column is keyed by the GridBuilderNames constant rather than a row
            // property, and clicking it runs AdditionalSealsCommand.
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseTransportEquipmentGridBuilderAdditionalSealsColumnCaption, GridBuilderNames.UnboundColumnAdditionalSeals, 50)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .Button(AdditionalSealsCommand, Resources.Add)
                .CreateColumn();

            // The seal count is shown read-only beside the button so it cannot be typed over.
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseItemTransportEquipmentAdditionalSealsColumnCaption, "NumberOfAdditionalSeals", 50)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .ReadOnly(true)
                .CreateColumn();
        }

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
