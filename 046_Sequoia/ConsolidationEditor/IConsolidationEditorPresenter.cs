/*
 * Presenter contract for the consolidation detail editor embedded in the host. It exposes commands
 * for lookups, party views, shipment list edits, opening documents and number validation, plus
 * commands the host can fire after save, delete and close. Data reaches it through
 * SetBindingSource, which pairs a BindingSource with a persistence controller.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor
{
    public interface IConsolidationEditorPresenter
    {
        IConsolidationEditorView View { get; }

        ICommand LookupCarrierCommand { get; }
        ICommand LookupOriginPortCommand { get; }
        ICommand LookupDestinationPortCommand { get; }
        ICommand ViewConsigneeCommand { get; }
        ICommand ViewConsignorCommand { get; }
        ICommand ConsignorChanged { get; }
        ICommand ConsigneeChanged { get; }
        ICommand NewShipmentCommand { get; }
        ICommand OpenShipmentCommand { get; }
        ICommand DoubleClickCommand { get; }
        ICommand AddShipmentCommand { get; }
        ICommand RemoveShipmentCommand { get; }
        ICommand OpenWaybillCommand { get; }
        ICommand OpenBarcodeLabelCommand { get; }
        ICommand OpenConsignmentSecurityDeclarationCommand { get; }
        ICommand OpenJobCostingEditorCommand { get; }
        ICommand ValidatePrefixCommand { get; }
        ICommand ValidateMasterAWBCommand { get; }
        ICommand PostSaveCommand { get; }
        ICommand HostClosedCommand { get; }
        /// <summary>
        /// Unlike the other commands here, PostDeleteCommand has a setter, so an owner can assign
        /// it after construction.
        /// </summary>
        ICommand PostDeleteCommand { get; set; }

        void RebuildShipmentList();
        void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController);
        /// <summary>
        /// Takes the master number as a string argument and returns a bool verdict.
        /// </summary>
        bool ValidateMasterCheckDigit(String master);
        void UpdateViewMaxGrossWeight();
        void RefreshNodes();
    }
}
