/*
 * Lists templates that are not item favourites. It supplies the input schema name, the mapping
 * name and the query that GetListOfRecordsBase<Template> asks for through its overrides. The query
 * comes from TemplateQueries and is logged before it is returned.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    internal class GetDeclarationGbTemplateListRequest : GetListOfRecordsBase<Template>
    {
        /// <summary>
        /// Static because the value is passed to the base constructor, which runs before any
        /// instance member is available. It is created once for the declaring type.
        /// </summary>
        private static readonly ILoggingService StaticLogger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetDeclarationGbTemplateListRequest(IUnityContainer injectionContainer)
            : base(StaticLogger, injectionContainer)
        {
        }
                
        protected override string GetInputXsdFileNameForValidation()
        {
            return "GetDeclarationGbTemplateListRequest.xsd";
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapTemplateListToXml";
        }

        protected override RdbQuery GetRdbQuery(string request)
        {            
            var rdbQuery = TemplateQueries.GetTemplatesWhichAreNotItemFavourites();

            // Logs the query's string form so the query actually run can be seen in debug output.
            Logger.DebugFormat("Using query '{0}' to get back Declaration records.", rdbQuery);

            return rdbQuery;
        }
    }
}
