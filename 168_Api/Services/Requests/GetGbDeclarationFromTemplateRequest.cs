/*
 * Fetches one template by its unique name so the mapping named here can turn it into declaration
 * XML. It fills in the schema, mapping and query overrides of GetRecordFromRdbQueryBase<Template>.
 * The request's natural key is parsed as XML, and the first element named uniqueName gives the
 * name used to filter templates that are not item favourites.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System.Linq;
    using System.Xml.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    internal class GetGbDeclarationFromTemplateRequest : GetRecordFromRdbQueryBase<Template>
    {
        public GetGbDeclarationFromTemplateRequest(ILoggingService logger, IUnityContainer injectionContainer)
             : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "DeclarationGbTemplateRequest.xsd";
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapTemplateToDeclarationToXml";
        }

        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            // XDocument.Parse throws an XmlException when the natural key is not well-formed XML.
            var xDocument = XDocument.Parse(request.NaturalKey);

            var rdbQuery = TemplateQueries.GetTemplatesWhichAreNotItemFavouritesByName(GetElementValue(xDocument, "uniqueName"));

            Logger.DebugFormat("Using query '{0}' to get back template record.", rdbQuery);

            return rdbQuery;
        }

        /// <summary>
        /// Matches on the local name only, so the element is found in any namespace and at any
        /// depth. Returns the first match's text or null, for example
        /// "&lt;key&gt;&lt;uniqueName&gt;ABC&lt;/uniqueName&gt;&lt;/key&gt;" gives "ABC".
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            return (from element in xDocument.Descendants()
                        where element.Name.LocalName == elementName
                        select element.Value).FirstOrDefault();
        }
    }
}
