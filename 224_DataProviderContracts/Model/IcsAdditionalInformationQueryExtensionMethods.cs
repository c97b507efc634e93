/*
 * Maps ICS additional-information query records both ways between the data-provider contract
 * objects and the domain entities. Each direction has one internal entry point for the root query.
 * It walks three child collections (amendments, clarifications, documents) and their nested
 * additional-information items through private overloads, and the compiler picks each overload by
 * the argument's static type. Going to the domain, every entity is made by the
 * IDomainEntitiesProvider handed down each call. Going to data, plain data classes are built with
 * new. Null collections are treated differently by direction and level, as noted below.
 */
namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal static class IcsAdditionalInformationQueryExtensionMethods
    {
        /// <summary>
        /// Only the root entity is created with an identifier, taken from
        /// IcsAdditionalInformationQueryDataId. Every child below is created without one. A null
        /// child collection becomes an empty list, so code using the domain object can enumerate
        /// Amendments, Clarifications and Documents without null checks.
        /// </summary>
        internal static IIcsAdditionalInformationQuery ToDomain(this IIcsAdditionalInformationQueryData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformationQuery>(data.IcsAdditionalInformationQueryDataId);
            ret.HeliosMessageLogId = data.HeliosMessageLogId;
            ret.LocalReferenceNumber = data.LocalReferenceNumber;
            ret.IssueDateTime = data.IssueDateTime;
            ret.ResponsibleMemberState = data.ResponsibleMemberState;
            ret.Amendments = data.Amendments?.Select(amendmentData => amendmentData.ToDomain(domainEntitiesProvider)).ToList() ?? new List<IIcsAmendmentQuery>();
            ret.Clarifications = data.Clarifications?.Select(clarificationData => clarificationData.ToDomain(domainEntitiesProvider)).ToList() ?? new List<IIcsClarificationQuery>();
            ret.Documents = data.Documents?.Select(documentData => documentData.ToDomain(domainEntitiesProvider)).ToList() ?? new List<IIcsDocumentQuery>();

            return ret;
        }

        /// <summary>
        /// Copies Reference and converts the nested items one by one. If the source has no
        /// AdditionalInformation, the result gets an empty list rather than null.
        /// </summary>
        private static IIcsAmendmentQuery ToDomain(this IIcsAmendmentQueryData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQuery>();

            var additionalInformation = new List<IIcsAmendmentQueryAdditionalInformation>();

            ret.Reference = data.Reference;

            if (data.AdditionalInformation != null)
            {
                foreach (var additionalInformationData in data.AdditionalInformation)
                {
                    additionalInformation.Add(additionalInformationData.ToDomain(domainEntitiesProvider));
                }
            }

            // This assignment runs even when nothing was added, which keeps the domain-side
            // collection non-null in both cases.
            ret.AdditionalInformation = additionalInformation;

            return ret;
        }

        /// <summary>
        /// A flat four-field copy with no nesting. The clarification variant below has the same
        /// shape. The document variant adds a file name and a document reference.
        /// </summary>
        private static IIcsAmendmentQueryAdditionalInformation ToDomain(this IIcsAmendmentQueryAdditionalInformationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQueryAdditionalInformation>();

            ret.RequestedInformation = data.RequestedInformation;
            ret.QueryAdditionalInformation = data.QueryAdditionalInformation;
            ret.ResponseCode = data.ResponseCode;
            ret.UserAdditionalText = data.UserAdditionalText;

            return ret;
        }

        /// <summary>
        /// Same pattern as the amendment mapping: the entity is created without an id, Reference is
        /// copied, and a null source collection becomes an empty list.
        /// </summary>
        private static IIcsClarificationQuery ToDomain(this IIcsClarificationQueryData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQuery>();

            var additionalInformation = new List<IIcsClarificationQueryAdditionalInformation>();

            ret.Reference = data.Reference;

            if (data.AdditionalInformation != null)
            {
                foreach (var additionalInformationData in data.AdditionalInformation)
                {
                    additionalInformation.Add(additionalInformationData.ToDomain(domainEntitiesProvider));
                }
            }

            ret.AdditionalInformation = additionalInformation;

            return ret;
        }

        private static IIcsClarificationQueryAdditionalInformation ToDomain(this IIcsClarificationQueryAdditionalInformationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQueryAdditionalInformation>();

            ret.RequestedInformation = data.RequestedInformation;
            ret.QueryAdditionalInformation = data.QueryAdditionalInformation;
            ret.ResponseCode = data.ResponseCode;
            ret.UserAdditionalText = data.UserAdditionalText;

            return ret;
        }

        /// <summary>
        /// Same pattern again for documents. What differs is the item conversion, which also
        /// carries a link to stored document metadata.
        /// </summary>
        private static IIcsDocumentQuery ToDomain(this IIcsDocumentQueryData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQuery>();

            var additionalInformation = new List<IIcsDocumentQueryAdditionalInformation>();

            ret.Reference = data.Reference;

            if (data.AdditionalInformation != null)
            {
                foreach (var additionalInformationData in data.AdditionalInformation)
                {
                    additionalInformation.Add(additionalInformationData.ToDomain(domainEntitiesProvider));
                }
            }

            ret.AdditionalInformation = additionalInformation;

            return ret;
        }

        /// <summary>
        /// Besides the four shared fields and FileName, this turns the nullable numeric DocumentId
        /// into a typed entity identifier.
        /// </summary>
        private static IIcsDocumentQueryAdditionalInformation ToDomain(this IIcsDocumentQueryAdditionalInformationData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var ret = domainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQueryAdditionalInformation>();

            ret.RequestedInformation = data.RequestedInformation;
            ret.QueryAdditionalInformation = data.QueryAdditionalInformation;
            ret.ResponseCode = data.ResponseCode;
            ret.UserAdditionalText = data.UserAdditionalText;
            ret.FileName = data.FileName;

            // The identifier is built only when DocumentId holds a value. For example, a
            // DocumentId of 42 yields an IDocumentMetaData identifier made from 42. When
            // DocumentId is null, DocumentIdentifier is not touched and keeps whatever the freshly
            // created entity started with.
            if (data.DocumentId.HasValue)
            {
                ret.DocumentIdentifier = domainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore.IDocumentMetaData>(data.DocumentId.Value);
            }

            return ret;
        }

        internal static IIcsAdditionalInformationQueryData ToData(this IIcsAdditionalInformationQuery domain)
        {
            var ret = new IcsAdditionalInformationQueryData
                          {
                              LocalReferenceNumber = domain.LocalReferenceNumber,
                              IcsAdditionalInformationQueryDataId = domain.Id,
                              HeliosMessageLogId = domain.HeliosMessageLogId,
                              IssueDateTime = domain.IssueDateTime,
                              ResponsibleMemberState = domain.ResponsibleMemberState,
                              Amendments = domain.Amendments?.Select(x => x.ToData()).ToList() ?? new List<IIcsAmendmentQueryData>(),
                              Clarifications = domain.Clarifications?.Select(x => x.ToData()).ToList() ?? new List<IIcsClarificationQueryData>(),
                              Documents = domain.Documents?.Select(x => x.ToData()).ToList() ?? new List<IIcsDocumentQueryData>()
                          };

            return ret;
        }

        /// <summary>
        /// Unlike the domain-side mapping, a null AdditionalInformation is not replaced by an empty
        /// list here. The property keeps whatever value a new IcsAmendmentQueryData starts with.
        /// </summary>
        private static IIcsAmendmentQueryData ToData(this IIcsAmendmentQuery domain)
        {
            IIcsAmendmentQueryData ret = new IcsAmendmentQueryData();

            ret.Reference = domain.Reference;

            if (domain.AdditionalInformation != null)
            {
                // The list has to exist before the loop, because items are added through
                // ret.AdditionalInformation rather than through a local list.
                ret.AdditionalInformation = new List<IIcsAmendmentQueryAdditionalInformationData>();

                foreach (var additionalInformation in domain.AdditionalInformation)
                {
                    ret.AdditionalInformation.Add(additionalInformation.ToData());
                }
            }

            return ret;
        }

        /// <summary>
        /// Mirrors the amendment ToData: Reference is copied, and the item list is created and
        /// filled only when the domain collection is non-null.
        /// </summary>
        private static IIcsClarificationQueryData ToData(this IIcsClarificationQuery domain)
        {
            IIcsClarificationQueryData ret = new IcsClarificationQueryData();

            ret.Reference = domain.Reference;

            if (domain.AdditionalInformation != null)
            {
                ret.AdditionalInformation = new List<IIcsClarificationQueryAdditionalInformationData>();

                foreach (var additionalInformation in domain.AdditionalInformation)
                {
                    ret.AdditionalInformation.Add(additionalInformation.ToData());
                }
            }

            return ret;
        }

        /// <summary>
        /// Mirrors the amendment ToData for documents. Each item goes through the document
        /// overload, so it keeps its file name and document reference.
        /// </summary>
        private static IIcsDocumentQueryData ToData(this IIcsDocumentQuery domain)
        {
            IIcsDocumentQueryData ret = new IcsDocumentQueryData();

            ret.Reference = domain.Reference;

            if (domain.AdditionalInformation != null)
            {
                ret.AdditionalInformation = new List<IIcsDocumentQueryAdditionalInformationData>();

                foreach (var additionalInformation in domain.AdditionalInformation)
                {
                    ret.AdditionalInformation.Add(additionalInformation.ToData());
                }
            }

            return ret;
        }

        private static IIcsAmendmentQueryAdditionalInformationData ToData(this IIcsAmendmentQueryAdditionalInformation domain)
        {
            var ret = new IcsAmendmentQueryAdditionalInformationData
                          {
                              RequestedInformation = domain.RequestedInformation,
                              QueryAdditionalInformation = domain.QueryAdditionalInformation,
                              ResponseCode = domain.ResponseCode,
                              UserAdditionalText = domain.UserAdditionalText
                          };
            return ret;
        }

        private static IIcsClarificationQueryAdditionalInformationData ToData(this IIcsClarificationQueryAdditionalInformation domain)
        {
            var ret = new IcsClarificationQueryAdditionalInformationData
                          {
                              RequestedInformation = domain.RequestedInformation,
                              QueryAdditionalInformation = domain.QueryAdditionalInformation,
                              ResponseCode = domain.ResponseCode,
                              UserAdditionalText = domain.UserAdditionalText
                          };
            return ret;
        }

        private static IIcsDocumentQueryAdditionalInformationData ToData(this IIcsDocumentQueryAdditionalInformation domain)
        {
            var ret = new IcsDocumentQueryAdditionalInformationData()
            {
                RequestedInformation = domain.RequestedInformation,
                QueryAdditionalInformation = domain.QueryAdditionalInformation,
                ResponseCode = domain.ResponseCode,
                UserAdditionalText = domain.UserAdditionalText,
                FileName = domain.FileName,
                DocumentId = domain.DocumentIdentifier?.Id
            };
            return ret;
        }
    }
}
