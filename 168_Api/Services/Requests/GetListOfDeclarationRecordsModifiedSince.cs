namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System.Linq;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// The get list of declaration records modified since.
    /// </summary>
    internal class GetListOfDeclarationRecordsModifiedSince : GetListOfRecordsBase<Declaration>
    {
        private static readonly ILoggingService StaticLogger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="GetListOfDeclarationRecordsModifiedSince"/> class.
        /// </summary>
        /// <param name="injectionContainer">
        /// The injection container.
        /// </param>
        public GetListOfDeclarationRecordsModifiedSince(IUnityContainer injectionContainer)
            : base(GetListOfDeclarationRecordsModifiedSince.StaticLogger, injectionContainer)
        {
        }

        /// <summary>
        /// Gets the Xsd file that should be used to validate the input
        /// </summary>
        /// <returns>A string containing the name of the Xsd file that should be used to validate the input</returns>
        protected override string GetInputXsdFileNameForValidation()
        {
            return "DeclarationRecordsModifiedSinceRequest.xsd";
        }

        /// <summary>
        /// Gets the name of the mapping from XML to a Iddeablade RdbQuery
        /// </summary>
        /// <returns>A string containing the name of the mapping from XML to a FensaFen RdbQuery</returns>
        protected override string GetMappingClassName()
        {
            return @"mapping:\MapDeclarationListToXml";
        }

        /// <summary>
        /// Gets the FensaFen RdbQuery based on the mapped request
        /// </summary>
        /// <param name="request">A string containing the XML for the request</param>
        /// <returns>An RdbQuery based on what the inputted XML returns</returns>
        protected override RdbQuery GetRdbQuery(string request)
        {
            var query =
                DeclarationQueries.GetAllDeclarationsModifiedSince(
                    XmlConvert.ToDateTime(
                        XDocument.Parse(request).Descendants().SelectMany(root => root.Descendants(), (root, modifiedSince) => new { root, modifiedSince })
                            .Where(a => a.root.Name.LocalName == "request" && a.modifiedSince.Name.LocalName == "modifiedSince").Select(
                                a => a.modifiedSince.Value).First(),
                        XmlDateTimeSerializationMode.Unspecified));
            
            Logger.DebugFormat("Using query '{0}' to get back Declaration records.", query);

            return query;
        }
    }
}
