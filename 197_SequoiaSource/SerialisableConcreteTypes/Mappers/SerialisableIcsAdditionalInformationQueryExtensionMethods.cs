/*
 * Turns an additional-information query and its nested amendment, clarification and document
 * entries into a JSON string through Json.NET. It also copies an already deserialised
 * SerialisableIcsAdditionalInformationQuery back onto an existing data object. Writing goes from
 * model objects to the serialisable types and then to JsonConvert.SerializeObject; reading walks
 * the serialisable types with the private ToData overloads and builds new model objects. Every
 * helper is an overload named ToSerialisableContent or ToData, and C# picks the one matching each
 * element's static type. No state is shared between calls.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.SerialisableConcreteTypes.Mappers
{
    internal static class SerialisableIcsAdditionalInformationQueryExtensionMethods
    {
        /// <summary>
        /// Entry point for writing; data must be non-null because its properties are read at once.
        /// HeliosMessageLogId and LocalReferenceNumber are not copied, so they reach the JSON at
        /// their default values.
        /// </summary>
        internal static string ToSerialisableContent(this IIcsAdditionalInformationQueryData data)
        {
            var serialisableData = new SerialisableIcsAdditionalInformationQuery();
            serialisableData.IssueDateTime = data.IssueDateTime;
            serialisableData.ResponsibleMemberState = data.ResponsibleMemberState;

            // When a list on data is null the branch is skipped and the serialisable list keeps
            // its initialiser, so the JSON holds an empty array rather than null. Example:
            // Amendments null on input gives "Amendments":[], and reading that back yields an
            // empty list.
            if (data.Amendments != null)
            {
                var amendments = new List<SerialisableIcsAmendmentQuery>();

                foreach (var amendment in data.Amendments)
                {
                    // Resolves to the private IIcsAmendmentQueryData overload by the element's
                    // static type; input order is kept.
                    amendments.Add(ToSerialisableContent(amendment));
                }

                serialisableData.Amendments = amendments;
            }

            if (data.Clarifications != null)
            {
                var clarification = new List<SerialisableIcsClarificationQuery>();

                foreach (var clarifications in data.Clarifications)
                {
                    clarification.Add(ToSerialisableContent(clarifications));
                }

                serialisableData.Clarifications = clarification;
            }

            if (data.Documents != null)
            {
                var documents = new List<SerialisableIcsDocumentQuery>();

                foreach (var document in data.Documents)
                {
                    documents.Add(ToSerialisableContent(document));
                }

                serialisableData.Documents = documents;
            }

            // Uses Json.NET's default settings, so null strings are written as null properties and
            // DateTime values in ISO 8601 form.
            return JsonConvert.SerializeObject(serialisableData);
        }

        /// <summary>
        /// Maps one amendment: copies the reference and maps each additional-information entry in
        /// order. A null entry stays null, so the output list has the same length as the input.
        /// </summary>
        private static SerialisableIcsAmendmentQuery ToSerialisableContent(this IIcsAmendmentQueryData data)
        {
            var amendment = new SerialisableIcsAmendmentQuery();

            amendment.Reference = data.Reference;

            // A null AdditionalInformation list stays null here, unlike the root lists, because
            // SerialisableIcsAmendmentQuery has no initialiser for it.
            if (data.AdditionalInformation != null)
            {
                var amendmentAdditionalInformations = new List<SerialisableIcsAmendmentQueryAdditionalInformation>();

                foreach (var amendmentAdditionalInformation in data.AdditionalInformation)
                {
                    amendmentAdditionalInformations.Add(amendmentAdditionalInformation != null
                                                        ? amendmentAdditionalInformation.ToSerialisableContent()
                                                        : null);
                }

                amendment.AdditionalInformation = amendmentAdditionalInformations;
            }

            return amendment;
        }

        /// <summary>
        /// The amendment loop already filters out nulls, so from this file the null guard is never
        /// reached; on null it would return an object with every field null.
        /// </summary>
        private static SerialisableIcsAmendmentQueryAdditionalInformation ToSerialisableContent(
            this IIcsAmendmentQueryAdditionalInformationData data)
        {
            var additionalInformation = new SerialisableIcsAmendmentQueryAdditionalInformation();

            if (data != null)
            {
                additionalInformation.RequestedInformation = data.RequestedInformation;
                additionalInformation.QueryAdditionalInformation = data.QueryAdditionalInformation;
                additionalInformation.ResponseCode = data.ResponseCode;
                additionalInformation.UserAdditionalText = data.UserAdditionalText;
            }

            return additionalInformation;
        }

        /// <summary>
        /// Maps one clarification the same way as an amendment, except that entries are not tested
        /// for null first.
        /// </summary>
        private static SerialisableIcsClarificationQuery ToSerialisableContent(this IIcsClarificationQueryData data)
        {
            var clarification = new SerialisableIcsClarificationQuery();

            clarification.Reference = data.Reference;

            if (data.AdditionalInformation != null)
            {
                var clarificationAdditionalInformations = new List<SerialisableIcsClarificationQueryAdditionalInformation>();

                foreach (var clarificationAdditionalInformation in data.AdditionalInformation)
                {
                    // A null entry goes to the overload below, which returns an object with all
                    // fields null. Example: entries [A, null] serialise as [{A's fields},
                    // {"RequestedInformation":null,...}], not [A, null].
                    clarificationAdditionalInformations.Add(clarificationAdditionalInformation.ToSerialisableContent());
                }

                clarification.AdditionalInformation = clarificationAdditionalInformations;
            }

            return clarification;
        }

        private static SerialisableIcsClarificationQueryAdditionalInformation ToSerialisableContent(
            this IIcsClarificationQueryAdditionalInformationData data)
        {
            var additionalInformation = new SerialisableIcsClarificationQueryAdditionalInformation();

            if (data != null)
            {
                additionalInformation.RequestedInformation = data.RequestedInformation;
                additionalInformation.QueryAdditionalInformation = data.QueryAdditionalInformation;
                additionalInformation.ResponseCode = data.ResponseCode;
                additionalInformation.UserAdditionalText = data.UserAdditionalText;
            }

            return additionalInformation;
        }

        /// <summary>
        /// Maps one document; as with amendments, null additional-information entries stay null in
        /// the output list.
        /// </summary>
        private static SerialisableIcsDocumentQuery ToSerialisableContent(this IIcsDocumentQueryData data)
        {
            var document = new SerialisableIcsDocumentQuery();

            document.Reference = data.Reference;

            if (data.AdditionalInformation != null)
            {
                var documentAdditionalInformations = new List<SerialisableIcsDocumentQueryAdditionalInformation>();

                foreach (var documentAdditionalInformation in data.AdditionalInformation)
                {
                    documentAdditionalInformations.Add(documentAdditionalInformation != null
                                                       ? documentAdditionalInformation.ToSerialisableContent()
                                                       : null);
                }

                document.AdditionalInformation = documentAdditionalInformations;

            }

            return document;
        }

        /// <summary>
        /// Copies the four shared text fields plus FileName and DocumentId, the two extra fields
        /// documents carry. DocumentId is nullable, so a missing id is written as null.
        /// </summary>
        private static SerialisableIcsDocumentQueryAdditionalInformation ToSerialisableContent(
            this IIcsDocumentQueryAdditionalInformationData data)
        {
            var additionalInformation = new SerialisableIcsDocumentQueryAdditionalInformation();

            if (data != null)
            {
                additionalInformation.RequestedInformation = data.RequestedInformation;
                additionalInformation.QueryAdditionalInformation = data.QueryAdditionalInformation;
                additionalInformation.ResponseCode = data.ResponseCode;
                additionalInformation.UserAdditionalText = data.UserAdditionalText;
                additionalInformation.FileName = data.FileName;
                additionalInformation.DocumentId = data.DocumentId;

            }

            return additionalInformation;
        }

        /// <summary>
        /// Read path: overwrites data's issue time and member state and rebuilds its lists from the
        /// serialisable form. data is changed in place and must be non-null, and its id,
        /// HeliosMessageLogId and LocalReferenceNumber keep their current values. A null
        /// serialisableInformationQuery leaves data untouched.
        /// </summary>
        internal static void UpdateDataFromSerialisableContent(
            this SerialisableIcsAdditionalInformationQuery serialisableInformationQuery, IIcsAdditionalInformationQueryData data)
        {
            if (serialisableInformationQuery != null)
            {
                data.IssueDateTime = serialisableInformationQuery.IssueDateTime;
                data.ResponsibleMemberState = serialisableInformationQuery.ResponsibleMemberState;

                // Each list on data is replaced with new model objects only when the matching
                // serialisable list is non-null; otherwise data keeps its existing list. JSON from
                // ToSerialisableContent holds empty arrays rather than null, so reading it
                // normally resets each list to empty.
                if (serialisableInformationQuery.Amendments != null)
                {
                    data.Amendments = new List<IIcsAmendmentQueryData>();

                    foreach (var amendment in serialisableInformationQuery.Amendments)
                    {
                        data.Amendments.Add(amendment.ToData());
                    }
                }

                if (serialisableInformationQuery.Clarifications != null)
                {
                    data.Clarifications = new List<IIcsClarificationQueryData>();

                    foreach (var clarification in serialisableInformationQuery.Clarifications)
                    {
                        data.Clarifications.Add(clarification.ToData());
                    }
                }

                if (serialisableInformationQuery.Documents != null)
                {
                    data.Documents = new List<IIcsDocumentQueryData>();

                    foreach (var document in serialisableInformationQuery.Documents)
                    {
                        data.Documents.Add(document.ToData());
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new IcsAmendmentQueryData. Null additional-information entries stay null, as in
        /// ToSerialisableContent, so a round trip keeps the list length and each entry's position.
        /// </summary>
        private static IIcsAmendmentQueryData ToData(
            this SerialisableIcsAmendmentQuery serialisableAmendment)
        {
            IIcsAmendmentQueryData data = new IcsAmendmentQueryData();
            data.Reference = serialisableAmendment.Reference;

            if (serialisableAmendment.AdditionalInformation != null)
            {
                data.AdditionalInformation = new List<IIcsAmendmentQueryAdditionalInformationData>();

                foreach (var serialisableQueryAdditionalInformation in serialisableAmendment.AdditionalInformation)
                {
                    data.AdditionalInformation.Add(serialisableQueryAdditionalInformation != null
                                                   ? serialisableQueryAdditionalInformation.ToData()
                                                   : null);
                }
            }

            return data;
        }

        /// <summary>
        /// Copies the four strings onto a new model object; the caller has already handled null.
        /// </summary>
        private static IIcsAmendmentQueryAdditionalInformationData ToData(
            this SerialisableIcsAmendmentQueryAdditionalInformation serialisableQueryAdditionalInformation)
        {
            IcsAmendmentQueryAdditionalInformationData data = new IcsAmendmentQueryAdditionalInformationData();

            data.RequestedInformation = serialisableQueryAdditionalInformation.RequestedInformation;
            data.QueryAdditionalInformation = serialisableQueryAdditionalInformation.QueryAdditionalInformation;
            data.ResponseCode = serialisableQueryAdditionalInformation.ResponseCode;
            data.UserAdditionalText = serialisableQueryAdditionalInformation.UserAdditionalText;

            return data;
        }

        /// <summary>
        /// Builds an IcsClarificationQueryData the same way as the amendment overload.
        /// Serialisation turns null entries into empty objects, so entries read back from that JSON
        /// arrive as objects with null fields rather than null.
        /// </summary>
        private static IIcsClarificationQueryData ToData(
            this SerialisableIcsClarificationQuery serialisableClarification)
        {
            IIcsClarificationQueryData data = new IcsClarificationQueryData();
            data.Reference = serialisableClarification.Reference;

            if (serialisableClarification.AdditionalInformation != null)
            {
                data.AdditionalInformation = new List<IIcsClarificationQueryAdditionalInformationData>();

                foreach (var serialisableQueryAdditionalInformation in serialisableClarification.AdditionalInformation)
                {
                    data.AdditionalInformation.Add(serialisableQueryAdditionalInformation.ToData());
                }
            }

            return data;
        }

        /// <summary>
        /// Copies the four strings field by field onto a new model object.
        /// </summary>
        private static IIcsClarificationQueryAdditionalInformationData ToData(
            this SerialisableIcsClarificationQueryAdditionalInformation serialisableQueryAdditionalInformation)
        {
            IcsClarificationQueryAdditionalInformationData data = new IcsClarificationQueryAdditionalInformationData();

            data.RequestedInformation = serialisableQueryAdditionalInformation.RequestedInformation;
            data.QueryAdditionalInformation = serialisableQueryAdditionalInformation.QueryAdditionalInformation;
            data.ResponseCode = serialisableQueryAdditionalInformation.ResponseCode;
            data.UserAdditionalText = serialisableQueryAdditionalInformation.UserAdditionalText;

            return data;
        }

        /// <summary>
        /// Builds an IcsDocumentQueryData; null entries are kept as null, as in the amendment
        /// overload.
        /// </summary>
        private static IIcsDocumentQueryData ToData(
            this SerialisableIcsDocumentQuery serialisableDocument)
        {
            IIcsDocumentQueryData data = new IcsDocumentQueryData();
            data.Reference = serialisableDocument.Reference;

            if (serialisableDocument.AdditionalInformation != null)
            {
                data.AdditionalInformation = new List<IIcsDocumentQueryAdditionalInformationData>();

                foreach (var serialisableQueryAdditionalInformation in serialisableDocument.AdditionalInformation)
                {
                    data.AdditionalInformation.Add(serialisableQueryAdditionalInformation != null
                                                   ? serialisableQueryAdditionalInformation.ToData()
                                                   : null);
                }
            }

            return data;
        }

        /// <summary>
        /// Copies FileName and DocumentId along with the four shared strings, so documents
        /// round-trip with their file details.
        /// </summary>
        private static IIcsDocumentQueryAdditionalInformationData ToData(
            this SerialisableIcsDocumentQueryAdditionalInformation serialisableQueryAdditionalInformation)
        {
            IcsDocumentQueryAdditionalInformationData data = new IcsDocumentQueryAdditionalInformationData();

            data.RequestedInformation = serialisableQueryAdditionalInformation.RequestedInformation;
            data.QueryAdditionalInformation = serialisableQueryAdditionalInformation.QueryAdditionalInformation;
            data.ResponseCode = serialisableQueryAdditionalInformation.ResponseCode;
            data.UserAdditionalText = serialisableQueryAdditionalInformation.UserAdditionalText;
            data.FileName = serialisableQueryAdditionalInformation.FileName;
            data.DocumentId = serialisableQueryAdditionalInformation.DocumentId;

            return data;
        }
    }
}
