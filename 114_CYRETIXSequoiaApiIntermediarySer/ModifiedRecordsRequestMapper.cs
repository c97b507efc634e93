/*
 * Builds the argument object from an XML request. It loads a schema embedded in the assembly,
 * parses the content with DTDs prohibited and no resolver, and validates it against that schema.
 * It then reads ModifiedSince, the BadgeList entries and an optional QueryToken and copies them by
 * reflection onto same-named properties of a new instance of the parameter type. Any error, a
 * schema violation included, is rethrown as a RequestMessageMappingException with the correlation
 * id.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class ModifiedRecordsRequestMapper : IRequestMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IRequestMapper Members

        public object CreateObject(ApiRequestMessage apiRequestMessage, ParameterInfo parameterInfo)
        {
            try
            {
                Logger.Debug("Validating request against schema");

                // The schema is read from the embedded resource on every call, and schema read
                // errors go to the same throwing handler.
                XmlSchema schema = XmlSchema.Read(
                    Assembly.GetExecutingAssembly().
                        GetManifestResourceStream("CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Schemas.ModifiedRecordsRequest.xsd"),
                    ModifiedRecordsRequestSchemaValidationEventHandler);


                var xmlSchemaSet = new XmlSchemaSet();
                xmlSchemaSet.Add(schema);

                Logger.DebugFormat("Mapping ModifiedSince and BadgeList for type:[{0}]", parameterInfo.ParameterType);

                object returnObject = Activator.CreateInstance(parameterInfo.ParameterType);

                XDocument xDocument;
                // Prohibiting DTDs and clearing the resolver stops the parser from expanding
                // entities or fetching external resources.
                using (var reader = XmlReader.Create(new StringReader(apiRequestMessage.Content),
                                                     new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    xDocument = XDocument.Load(reader);
                }
                // The handler throws on the first validation callback, so a schema violation stops
                // mapping here.
                xDocument.Validate(xmlSchemaSet, ModifiedRecordsRequestSchemaValidationEventHandler);

                // First throws when no ModifiedSince element exists, and DateTime.Parse uses the
                // current culture. BadgeList gathers every string element under any BadgeList, so
                // an absent list gives an empty one. A missing QueryToken becomes an empty string.
                var request
                    = new
                          {
                              ModifiedSince = DateTime.Parse(xDocument.Descendants("ModifiedSince").First().Value),
                              BadgeList = xDocument.Descendants("BadgeList").Descendants("string").Select(element => element.Value.ToString()).ToList(),
                              QueryToken = xDocument.Descendants("QueryToken").Any() ? xDocument.Descendants("QueryToken").First().Value : string.Empty
                          };

                returnObject.GetType().GetProperty("ModifiedSince").SetValue(returnObject, request.ModifiedSince, null);
                // The list is assigned as a string array, so the target property must accept
                // string[].
                returnObject.GetType().GetProperty("BadgeList").SetValue(returnObject, request.BadgeList.ToArray(), null);
                returnObject.GetType().GetProperty("QueryToken").SetValue(returnObject, request.QueryToken, null);

                Logger.DebugFormat("An instance of type:[{0}] has been created and the 'ModifiedSince and BadgeList' values have been set",
                                   parameterInfo.ParameterType);

                return returnObject;
            }
            catch (Exception e)
            {
                throw new RequestMessageMappingException(e, apiRequestMessage.CorrelationId);
            }
        }

        /// <summary>
        /// Throws for every callback whatever its severity, so warnings abort mapping too.
        /// </summary>
        private void ModifiedRecordsRequestSchemaValidationEventHandler(object sender, ValidationEventArgs e)
        {
            throw e.Exception;
        }

        #endregion
    }
}
