/*
 * Fetches a Declaration for an error-response listing. The request's NaturalKey is parsed as XML,
 * and the values of declarationUcr and an optional declarationUcrPartNumber choose one of two
 * DeclarationQueries. The query goes back to the base class, along with the identifier XSD name
 * and the MapDeclarationErrorResponseListToXml mapping address.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using FensaFen.Persistence.Rdb;
using S = CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class GetErrorResponseListXmlFromGBDeclaration : GetRecordFromRdbQueryBase<Declaration>
    {
        public GetErrorResponseListXmlFromGBDeclaration(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbIdentifier.xsd";
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\MapDeclarationErrorResponseListToXml";
        }

        /// <summary>
        /// A part number that is present and non-empty narrows the lookup to UCR plus part. A
        /// missing element gives null and an empty one gives "", and both fall back to the UCR-only
        /// query. ucr itself is null when its element is missing.
        /// </summary>
        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            var requests = ParseXml(request.NaturalKey);
            var ucr = GetElementValue(requests, "declarationUcr");
            var partnumberString = GetElementValue(requests, "declarationUcrPartNumber");

            if (!string.IsNullOrEmpty(partnumberString))
            {
                return DeclarationQueries.GetDeclarationByUcrAndPartNumber(ucr, partnumberString);
            }

            return DeclarationQueries.GetDeclarationByUcr(ucr);
        }

        /// <summary>
        /// DTDs are prohibited and no resolver is set. A DTD in NaturalKey throws XmlException, as
        /// does text that is not well-formed XML.
        /// </summary>
        private static XDocument ParseXml(string xml)
        {
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(new StringReader(xml), settings))
            {
                return XDocument.Load(reader);
            }
        }

        /// <summary>
        /// Matches on local name only, so prefixes and namespaces are ignored. Returns the
        /// concatenated text of the first match, or null when no element has that name.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return xDocument.Descendants().Where(element => element.Name.LocalName == elementName).Select(element => element.Value).FirstOrDefault();
        }
    }
}
