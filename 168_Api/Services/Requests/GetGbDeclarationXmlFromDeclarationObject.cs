/*
 * Turns a record request whose natural key is an XML fragment into an RDB query for one
 * Declaration, choosing the lookup by which identifying elements are present. The overrides give
 * the base class an XSD file name, a mapping name and that query.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    internal class GetGbDeclarationXmlFromDeclarationObject
        : GetRecordFromRdbQueryBase<Declaration>
    {
        public GetGbDeclarationXmlFromDeclarationObject(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationResponseRequest.xsd";
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\MapDeclarationObjectGraphResponseToXml";
        }

        protected override RdbQuery GetQueryFromRequest(Contracts.DataContracts.Request.GetSpecificRecordRequest request)
        {
            RdbQuery query;

            // NaturalKey must be well-formed XML, because XDocument.Parse throws on malformed
            // text.
            var requestDoc = XDocument.Parse(request.NaturalKey);
            var ucr = GetElementValue(requestDoc, "declarationUcr");
            var partNumber = GetElementValue(requestDoc, "declarationUcrPartNumber");
            var jobReference = GetElementValue(requestDoc, "jobReference");

            // UCR with part number outranks UCR alone, and job reference is used only when UCR is
            // null or empty. For example, UCR "A1" with an empty part number goes to
            // GetDeclarationByUcr, and a missing jobReference is passed on as null.
            if (string.IsNullOrEmpty(ucr))
            {
                query = DeclarationQueries.GetDeclarationByJobReference(jobReference);
            }
            else if (string.IsNullOrEmpty(partNumber))
            {
                query = DeclarationQueries.GetDeclarationByUcr(ucr);
            }
            else
            {
                query = DeclarationQueries.GetDeclarationByUcrAndPartNumber(ucr, partNumber);
            }

            return query;
        }

        /// <summary>
        /// Matches on local name only, so XML namespaces are ignored. It searches at any depth and
        /// returns the text of the first match, or null when none exists.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return xDocument.Descendants()
                .Where(element => element.Name.LocalName == elementName)
                .Select(element => element.Value).FirstOrDefault();
        }
    }
}
