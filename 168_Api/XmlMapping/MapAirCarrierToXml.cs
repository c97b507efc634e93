/*
 * Serializes an AirCarrier business object to XML holding only its carrier code. Null or
 * non-AirCarrier input and an AirCarrier with an empty code both add the same missing-element
 * error and return null.
 */
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapAirCarrierToXml : IMapBusinessObjectToXml
    {
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {

            if (!BusinessObjectFunctions.IsBusinessObjectNull(businessObject) && businessObject is AirCarrier)
            {
                AirCarrier _AirCarrier = businessObject as AirCarrier;

                // Unlike the account mapper, an empty identifier here is reported as an error
                // rather than skipped silently.
                if (string.IsNullOrEmpty(_AirCarrier.Code))
                {
                    errors.Add(Resources.AirCarrierElementMissingErrorMessage);
                    return null;
                }

                airCarrier carrier = new airCarrier();
                carrier.carrierCode = _AirCarrier.Code;

                return Utilities.SerializeObjectToXml(carrier);
            }

            errors.Add(Resources.AirCarrierElementMissingErrorMessage);

            return (null);
        }
    }

}
