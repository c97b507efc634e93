/*
 * Builds the database query that fetches one declaration for a response-XML request, for use by
 * GetRecordFromRdbQueryBase. The natural key arrives as an XML fragment. Which query is chosen
 * depends on whether its UCR and part-number elements are present.
 */
using System.Linq;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;


namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetResponseXmlFromFrontierDeclaration : GetRecordFromRdbQueryBase<Declaration>
    {
        public GetResponseXmlFromFrontierDeclaration(ILoggingService logger, IUnityContainer injectionContainer) 
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationResponseRequest.xsd";
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapDeclarationResponseToXml";
        }

        /// <summary>
        /// The order of the checks matters. A missing or empty UCR selects the job-reference
        /// lookup, even if a part number is given. A UCR without a part number selects the UCR-only
        /// lookup, and both values select the combined lookup. For example, a key holding
        /// declarationUcr but no declarationUcrPartNumber element takes the middle branch. A
        /// malformed key makes XDocument.Parse throw XmlException.
        /// </summary>
        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            RdbQuery query;
            var xDocument = XDocument.Parse(request.NaturalKey);
            var ucr = GetElementValue(xDocument, "declarationUcr");
            var part = GetElementValue(xDocument, "declarationUcrPartNumber");
            var jobReference = GetElementValue(xDocument, "jobReference");

            if (string.IsNullOrEmpty(ucr))
            {
                query = DeclarationQueries.GetDeclarationByJobReference(jobReference);
            }
            else if (string.IsNullOrEmpty(part))
            {
                query = DeclarationQueries.GetDeclarationByUcr(ucr);
            }
            else
            {
                query = DeclarationQueries.GetDeclarationByUcrAndPartNumber(ucr, part);
            }

            return query;
        }

        /// <summary>
        /// Searches every descendant at any depth and matches on local name only, so namespaces are
        /// ignored. Returns the first match's text, or null when no element matches.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return (from element in xDocument.Descendants()
                                                                            where element.Name.LocalName == elementName
                                                                            select element.Value).FirstOrDefault();
        }
    }
}
