/*
 * Represents one movement found by local reference in a global search. It shows that reference
 * and, when opened, publishes the movement on OpenTransitMovementEvent so a subscriber can display
 * it. The provider sets NctsMovement after construction, and Reference and OpenResult both read
 * that property.
 */
#region

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using Microsoft.Practices.Composite.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.SearchProviders
{
	internal class LocalReferenceNumberSearchProviderResult : ISearchProviderResult
	{
		#region Properties

		protected IEventAggregator EventAggregator { get; set; }
		public NctsMovement NctsMovement { get; set; }

		#endregion Properties

		#region ISearchProviderResult Members

		public string Description
		{
			get { return Resources.NewNctsMovementMenuItemCaption; }
		}

		public string Reference
		{
			get { return NctsMovement.LocalReference; }
		}

		public string Comments
		{
			get { return string.Empty; }
		}

		#endregion ISearchProviderResult Members

		public LocalReferenceNumberSearchProviderResult(IEventAggregator eventAggregator)
		{
			EventAggregator = eventAggregator;
		}

		public void OpenResult()
		{
			// No event is published when the movement is a null business object.
			if (NctsMovement.IsBusinessObjectNull()) return;

			EventAggregator.GetEvent<OpenTransitMovementEvent>().Publish(NctsMovement);
		}
	}
}
