/*
 * Serializes a single Declaration as XML by first mapping it to its object graph with
 * MapDeclarationToDeclarationObjectGraph and then handing that graph to the shared serializer.
 * Invalid input or a mapping failure adds a message to the errors list and yields an empty string.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.ResponseGeneration;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapDeclarationObjectGraphResponseToXml : IMapBusinessObjectToXml
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IMapBusinessObjectToXml

        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {

            // The null check runs before the type check, so a null object is reported as null
            // rather than as the wrong type.
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            if (!(businessObject is Declaration))
            {
                errors.Add("BusinessObject is not Declaration");
                return string.Empty;
            }
            try
            {
                // Any exception from mapping or serialization is caught below, and the caller gets
                // an empty string plus the generic message.
                return Utilities.SerializeObjectToXml(MapDeclarationToDeclarationObjectGraph.MapDeclarationToObjectGraph(businessObject as Declaration));
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred", ex);
                errors.Add("Error generating response");
            }
            return string.Empty;
        }
        #endregion
    }
}
