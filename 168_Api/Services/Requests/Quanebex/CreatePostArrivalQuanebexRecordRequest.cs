/*
 * Rejects a post-arrival create request whose mapped inventory has no flight date, adding an error
 * that names the shed and airwaybill and returning "False". Otherwise it hands the object to the
 * base class, which runs the duplicate check, mapping and creation.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Quanebex
{
    internal class CreatePostArrivalQuanebexRecordRequest : CreateQuanebexRecordRequest
    {
        public CreatePostArrivalQuanebexRecordRequest(IUnityContainer container) : base(container)
        {
        }

        protected override void ProcessRequestWithMappedObject(quanebexInventory mappedObject, SequoiaApiResponse response)
        {
            // Only the flightDateSpecified flag is tested, not the date value itself.
            if (!mappedObject.flightDateSpecified)
            {
                Logger.Debug(x => x.Message("Cannot create QUANEBEX Record without Flight Date"));

                response.Errors.Add(new ErrorResponse(string.Format("Cannot process request to create QUANEBEX record {0}{1} {2}-{3}. Flight date is mandatory.", mappedObject.shedCode,
                                                                             mappedObject.shedLocation, mappedObject.airwaybillPrefix, mappedObject.airwaybillMaster)));

                response.ReturnValue = "False";

                // Returning here means no lookup or create reaches the proxy service.
                return;
            }

            DoProcessRequestWithMappedObject(mappedObject, response);
        }
    }
}
