/*
 * Defines a declaration status lookup with an integer code and a description. Each status also
 * carries flags for sending, deleting, and publishing an event or a toast notification.
 */
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
	public partial interface IIcsDeclarationStatusLookup : ISequoiaEntity, IUniqueIdentifier
	{

		
		#region Access Properties
		Int32 Code { get; set; }
		String Description { get; set; }
		Boolean CanSend { get; set; }
		Boolean CanDelete { get; set; }
		Boolean ShouldPublishStatusUpdatedEvent { get; set; }
		Boolean ShouldPublishToastNotification { get; set; }
		#endregion

    }
}
