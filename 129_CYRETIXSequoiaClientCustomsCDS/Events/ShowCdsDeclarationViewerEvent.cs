/*
 * Declares event types for declaration templates, reports, goods locations, error and alert
 * display, worksheet import and declaration items, along with the payload classes some of them
 * carry. Each event class has an empty body and only fixes its payload type through
 * CompositeEvent. Events that share a payload, such as the eight using IEntityIdentifier or the
 * two using Guid, are told apart only by their class.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Events
{
	public class CdsDeclarationTemplateDeletedEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class DeleteCdsDeclarationTemplateEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class CdsDeclarationReportGeneratedEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class CdsGoodsLocationDeletedEvent : CompositeEvent<IEntityIdentifier>
	{
	}
	
	public class CdsGoodsLocationUpdatedEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class CdsGoodsLocationSavedEvent : CompositeEvent<IEntityIdentifier>
	{
	}
	public class CreateCdsDeclarationTemplateEvent : CompositeEvent<CreateCdsDeclarationTemplateEventArgs>
	{
	}

	/// <summary>
	/// Payload for template creation; both properties stay null until the publisher assigns them.
	/// </summary>
	public class CreateCdsDeclarationTemplateEventArgs
	{
		public ICdsInternalDeclarationTypeLookup CdsInternalDeclarationTypeLookup { get; set; }
		public IAccountLookup TemplateAccount { get; set; }
	}

	/// <summary>
	/// Payload of ShowCrmAlertsEvent; PartyIdentifiers is a settable list that stays null unless
	/// assigned.
	/// </summary>
	public class CrmAlertInformation
	{
		public IList<IEntityIdentifier> PartyIdentifiers { get; set; }
		public string AlertType { get; set; }
	}

	public class DeleteCdsGoodsLocationEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class CloseDeclarationStateViewEvent : CompositeEvent<string>
	{
	}

	public class ImportWorksheetIntoDeclarationItemEvent : CompositeEvent<Guid>
	{
	}

	public class ShowAncillaryChargesExplanationEvent : CompositeEvent<IEntityIdentifier>
	{
	}

	public class ShowCdsDeclarationErrorsEvent : CompositeEvent<ShowCdsDeclarationErrorsEventPayload>
	{
	}

	/// <summary>
	/// Payload of ShowCdsDeclarationErrorsEvent; CdsMessageId defaults to Guid.Empty and the other
	/// members to null when not set.
	/// </summary>
	public class ShowCdsDeclarationErrorsEventPayload
	{
		public Guid CdsMessageId { get; set; }
		public IList<ICdsError> Errors { get; set; }
		public string LocalReferenceNumber { get; set; }
		public string MovementReferenceNumber { get; set; }
	}

	public class ShowCrmAlertsEvent : CompositeEvent<CrmAlertInformation>
	{
	}

	public class ShowTransitionalDeclarationItemEvent : CompositeEvent<Guid>
	{
	}
}
