/*
 * Links a job to a shipment from XML through SaveObjectFromXmlBase for JobHeader, using a
 * dedicated mapping and the LinkJobToShipment XSD. The response value starts as "False" and
 * becomes "True" when the return-value hook runs.
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class LinkJobToShipmentRequest : SaveObjectFromXmlBase<JobHeader>
    {
        public LinkJobToShipmentRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapXmlToJobHeaderForLinkingToShipment";
        }

        protected override string GetXsdFileName()
        {
            return "LinkJobToShipment.xsd";
        }

        /// <summary>
        /// Ignores the job itself and always reports "True" in invariant form.
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            return true.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Provides "False" as the default result in the response.
        /// </summary>
        protected override SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse
            {
                ReturnValue = false.ToString(CultureInfo.InvariantCulture)
            };
        }
    }
}
