/*
 * Declares the transit movement editor presenter for an NctsMovement identified by MovementId. It
 * has consignor and consignee view and change commands, dispatch, destination and transport
 * country lookups, and a command checking a fallback change. It also has closing hooks, and
 * SetBindingSource takes the main binding source together with the persistence controller.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
	public interface ITransitMovementEditorPresenter : INctsEditorPresenter<NctsMovement>
	{
        Control View { get; }
        ICommand ViewConsignorCommand { get; }
		ICommand ViewConsigneeCommand { get; }
		ICommand ConsigneeChangedCommand { get; }
		ICommand ConsignorChangedCommand { get; }
        ICommand LookupDispatchCountryCommand { get; }
        ICommand LookupDestinationCountryCommand { get; }
        ICommand LookupTransportCountryCommand { get; }
		ICommand CheckValidFallbackChangeCommand { get; }

		Guid MovementId { get; }
        void HostClosing(ref bool cancel);
        void HostClosed();
		void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController);
	}
}
