/*
 * Rejects a pre-arrival create request whose mapped inventory carries a flight date, which is the
 * reverse of the post-arrival rule. The error names the shed code, location and airwaybill, and
 * the result is "False". Requests without a flight date go on to the shared create path in the
 * base class.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class CreatePreArrivalQuanebexRecordRequest : CreateQuanebexRecordRequest
    {
        public CreatePreArrivalQuanebexRecordRequest(IUnityContainer container) : base(container)
        {
        }

        protected override void ProcessRequestWithMappedObject(quanebexInventory mappedObject, SequoiaApiResponse response)
        {
            // The decision rests only on flightDateSpecified, so a date value with the flag unset
            // still passes.
            if (mappedObject.flightDateSpecified)
            {
                Logger.Debug(x => x.Message("Cannot create QUANEBEX Record for PreArrival Consignment as Flight Date is specified"));

                response.Errors.Add(new ErrorResponse(string.Format("Flight date must not be specified when requesting to create PreArrival QUANEBEX record {0}{1} {2}-{3}", mappedObject.shedCode,
                                                                     mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster)));

                response.ReturnValue = "False";

                // Stopping here skips the existing-record lookup and the creation.
                return;
            }

            DoProcessRequestWithMappedObject(mappedObject, response);
        }
    }
}
