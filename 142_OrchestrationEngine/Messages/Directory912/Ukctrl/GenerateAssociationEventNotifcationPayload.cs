/*
 * Builds an event payload from a control response and the inventory message it answers. The
 * original message's subtype picks an association event or a MUCR-closure event. Each event is
 * filled from the original's reference fields. Unless the response action code is "1", the event
 * also gets the free-text errors from the response's error segments.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Ukctrl;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl
{
	class GenerateAssociationEventNotifcationPayload
	{
		#region Internal Methods

		[Tracing]
		internal object GenerateEventPayload(IEdiMessage originalMessage, UkctrlMessage ukctrlMessage)
		{
			if (originalMessage.MessageSubType == "EAC")
                return GenerateAssociationEventPayload(originalMessage as UkcinvEacMessage, ukctrlMessage);

			if (originalMessage.MessageSubType == "CST")
				return GenerateMucrClosureEventPayload(originalMessage as UkcinvCstMessage, ukctrlMessage);

			// Any subtype other than "EAC" or "CST" yields null.
			return null;
		}

		[Tracing]
		private AssociationNotificationEvent GenerateAssociationEventPayload(UkcinvEacMessage eacMessage, UkctrlMessage ukctrlMessage)
		{
			var eventPayload = new AssociationNotificationEvent();

			// An empty or null master UCR marks a disassociation; for example, Ucr "" gives
			// "Disassociation" with Mucr "".
			eventPayload.AssociationType = !string.IsNullOrEmpty(eacMessage.RffMasterUcr.Ucr) ? "Association" : "Disassociation";
			eventPayload.Ducr = eacMessage.RffUcr.Ucr;
			eventPayload.DucrPart = eacMessage.RffUcr.PartNumber;
			eventPayload.Mucr = eacMessage.RffMasterUcr.Ucr;

			// With action code "1", the payload is returned with no error messages.
			if (ukctrlMessage.UcmMessageCodes.ActionCode == "1") return eventPayload;

			foreach (var ucrSegment in ukctrlMessage.UcrSegmentError)
			{
				// Details without free text are skipped, so each text-bearing detail adds one
				// message, in segment order.
				foreach (var ucdDetail in ucrSegment.UcdDetails.Where(x => x.FreeText != null))
				{
					eventPayload.ErrorMessages.Add(ucdDetail.FreeText.FreeText);
				}
			}

			return eventPayload;
		}

		[Tracing]
		private MucrClosureNotificationEvent GenerateMucrClosureEventPayload(UkcinvCstMessage cstMessage, UkctrlMessage ukctrlMessage)
		{
			var eventPayload = new MucrClosureNotificationEvent();
			// The closure event carries only the master UCR, plus any errors added below.
			eventPayload.Mucr = cstMessage.RffMasterUcr.Ucr;

			if (ukctrlMessage.UcmMessageCodes.ActionCode == "1") return eventPayload;

			foreach (var ucrSegment in ukctrlMessage.UcrSegmentError)
			{
				foreach (var ucdDetail in ucrSegment.UcdDetails.Where(x => x.FreeText != null))
				{
					eventPayload.ErrorMessages.Add(ucdDetail.FreeText.FreeText);
				}
			}

			return eventPayload;
		}

		#endregion
	}
}
