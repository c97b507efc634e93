using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsOfflineExportMessageLogDataExtensions
    {
        /// <summary>
        /// Request fields are renamed to log fields: Username becomes SubmittedBy, MessageContent
        /// becomes MessagePayload and MessageTime becomes MessageDateTime. The log entry's own id
        /// is not assigned here.
        /// </summary>
        public static ICdsOfflineExportNotificationMessageLogData ToData(this CreateOfflineExportMessageRequest from, Guid associatedOfflineExportDeclarationId)
        {
            return new CdsOfflineExportNotificationMessageLogData
                       {
                           CdsOfflineExportDeclarationId = associatedOfflineExportDeclarationId,
                           HeliosMessageId = from.HeliosMessageId,
                           MessageDateTime = from.MessageTime,
                           MessageType = from.MessageType,
                           SequoiaMessageId = from.SequoiaMessageId,
                           SubmittedBy = from.Username,
                           MessagePayload = from.MessageContent
                       };
        }

        /// <summary>
        /// Builds the logged message under CdsOfflineExportMessageId, copying the header fields
        /// first and then the optional nested parts.
        /// </summary>
        public static ICdsOfflineExportMessage ToDomain(this ICdsOfflineExportNotificationMessageLogData from, IDomainEntitiesProvider donDomainEntitiesProvider)
        {
            var domain = donDomainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportMessage>(from.CdsOfflineExportMessageId);

            domain.HeliosMessageId = from.HeliosMessageId;
            domain.MessageType = from.MessageType;
            // A missing time is skipped, which leaves the entity's default value in place.
            if (from.MessageDateTime != null)
                domain.MessageDateTime = from.MessageDateTime.Value;
            domain.MessagePayload = from.MessagePayload;
            domain.MessageId = from.SequoiaMessageId;
            domain.SubmittedBy = from.SubmittedBy;
            // The nested request and notification are converted only when the log row carries
            // them, so either may stay unset.
            if (from.OfflineExportMessageRequest != null)
                domain.OfflineExportMessageRequest = from.OfflineExportMessageRequest.ToDomain(donDomainEntitiesProvider);
            if (from.OfflineExportMessageNotification != null)
                domain.OfflineExportMessageNotification = from.OfflineExportMessageNotification.ToDomain(donDomainEntitiesProvider);

            return domain;

        }

        /// <summary>
        /// Creates a fresh response entity and copies its identifiers before converting the
        /// optional sub-responses.
        /// </summary>
        public static IExportResponseMessage ToDomain(this IExportResponseMessageData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportResponseMessage>();

            // DateTime.ToLocalTime uses the server's time zone; a value of Unspecified kind is
            // treated as UTC, and one already Local is returned unchanged.
            domain.ReceivedUtc = from.ReceivedUtc.ToLocalTime();
            domain.Ucr = from.Ucr;
            domain.UcrPart = from.UcrPart;
            domain.ResponseType = from.ResponseType;
            domain.Mucr = from.Mucr;
            domain.MessageIdentifier = from.MessageIdentifier;

            // QueryResponse, Nack and Ack are each optional and converted independently, so a
            // message may carry none of them.
            if (from.QueryResponseData != null)
            {
                domain.QueryResponse = from.QueryResponseData.ToDomain(domainEntitiesProvider);
            }

            if (from.Nack != null)
            {
                domain.Nack = from.Nack.ToDomain(domainEntitiesProvider);
            }

            if (from.Ack != null)
            {
                domain.Ack =
                    from.Ack.ToDomain(domainEntitiesProvider);
            }
            return domain;

        }



        /// <summary>
        /// Converts a positive control response by copying its four code fields.
        /// </summary>
        public static IExportControlPositiveResponse ToDomain(this IExportControlPositiveResponseData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportControlPositiveResponse>();

            domain.ActionCode = from.ActionCode;
            domain.MessageCode = from.MessageCode;
            domain.MovementReference = from.MovementReference;
            domain.OperationType = from.OperationType;

            return domain;
        }

        /// <summary>
        /// Works like the positive response, with Errors carried over as well.
        /// </summary>
        public static IExportControlNegativeResponse ToDomain(this IExportControlNegativeResponseData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportControlNegativeResponse>();

            domain.MessageCode = from.MessageCode;
            domain.ActionCode = from.ActionCode;
            domain.MovementReference = from.MovementReference;
            domain.OperationType = from.OperationType;
            domain.Errors = from.Errors;
            return domain;
        }

        public static IExportQueryResponse ToDomain(this IExportQueryResponseData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The single queried DUCR, queried MUCR and parent MUCR are converted only when
            // present, while the two child lists are always set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportQueryResponse>();

            if (from.QueriedDucr != null)
            {
                domain.QueriedDucr = from.QueriedDucr.ToDomain(domainEntitiesProvider);
            }

            // A null child list becomes an empty list so readers can enumerate it without a null
            // check; otherwise each DUCR is converted, so three child records give a list of three
            // entities.
            domain.ChildDucrList = from.ChildDucrList == null ? new System.Collections.Generic.List<IExportQueriedDucr>() : from.ChildDucrList.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();

            if (from.QueriedMucr != null)
            {
                domain.QueriedMucr = from.QueriedMucr.ToDomain(domainEntitiesProvider);
            }

            // Child MUCRs follow the same rule.
            domain.ChildMucrList = from.ChildMucrList == null ? new System.Collections.Generic.List<IExportQueriedMucr>() : from.ChildMucrList.Select(x => x.ToDomain(domainEntitiesProvider)).ToList(); ;

            if (from.ParentMucr != null)
            {
                domain.ParentMucr = from.ParentMucr.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// A flat copy of a queried MUCR's fields, with nothing nested converted.
        /// </summary>
        public static IExportQueriedMucr ToDomain(this IExportQueriedMucrData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportQueriedMucr>();

            domain.ParentMucr = from.ParentMucr;
            domain.RouteOfEntry = from.RouteOfEntry;
            domain.StatusOfEntry = from.StatusOfEntry;
            domain.Ucr = from.Ucr;
            domain.Shut = from.Shut;

            return domain;
        }


        public static IExportQueriedDucr ToDomain(this IExportQueriedDucrData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExportQueriedDucr>();

            domain.ParentMucr = from.ParentMucr;
            domain.DeclarationId = from.DeclarationId;
            domain.RouteOfEntry = from.RouteOfEntry;
            domain.StatusOfEntry = from.StatusOfEntry;
            domain.TotalPackages = from.TotalPackages;
            domain.Ucr = from.Ucr;

            return domain;
        }


        /// <summary>
        /// Only the two UCR values are carried over.
        /// </summary>
        public static ICdsOfflineExportMessageRequest ToDomain(this ICdsOfflineExportMessageRequestData from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportMessageRequest>();

            domain.DeclarationUcr = from.DeclarationUcr;
            domain.MasterUcr = from.MasterUcr;

            return domain;
        }
    }
}
