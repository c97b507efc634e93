/*
 * Asks a user's Sequoia client to open a job identified by an external reference and its reference
 * type, returning only an error message that is null on success. The handler builds a DTO from the
 * route values and calls the base Invoke with the "openJobByExternalReference" event and the given
 * user identity. Invoke matches that identity against Windows SID, email or external id, publishes
 * the message, and waits up to PublishTimeoutSeconds for the correlated reply. The outcome is then
 * mapped in a fixed order: missing reply, invocation error, then client-reported error.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Interop.Http.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using ServiceStack;
using OpenJobByExternalReferenceRequest=CYRETIX.Sequoia.Interop.Http.JobService.DataContracts.OpenJobByExternalReferenceRequest;
using OpenJobByExternalReferenceResponse=CYRETIX.Sequoia.Interop.Http.JobService.DataContracts.OpenJobByExternalReferenceResponse;
using MethodBase=System.Reflection.MethodBase;

namespace CYRETIX.Sequoia.Interop.Http.JobService
{
    /// <summary>
    /// Job interop service
    /// </summary>
    public class JobInteropService : InteropServiceBase
    {
        /// <summary>
        /// Gets logging service
        /// </summary>
        protected override ILoggingService Logger
        {
            get
            {
                // Because this getter is declared here, the logger is named after
                // JobInteropService even when used from the base class.
                return new LoggerFactory().GetLoggingService( MethodBase.GetCurrentMethod().DeclaringType );
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="httpServerHostingContext">Injected http server hosting context instance</param>
        /// <param name="jsonSerializer">Injected json serializer</param>
        /// <param name="threadingFactory">Injected threading factory</param>
        public JobInteropService( IHttpServerHostingContext httpServerHostingContext, IJsonSerializer jsonSerializer, IThreadingFactory threadingFactory ) : base( httpServerHostingContext, jsonSerializer, threadingFactory )
        { }

        /// <summary>
        /// Handles opening a job given an external reference details
        /// </summary>
        /// <param name="request">Http request details</param>
        /// <returns>Http response</returns>
        public OpenJobByExternalReferenceResponse Any( OpenJobByExternalReferenceRequest request )
        {
            Logger.Debug( "Received request to open a job on the Sequoia client given some external reference details." );

            // The user identity is not part of this DTO. It goes to Invoke separately, where it
            // selects the recipient client.
            var requestDto = new OpenJobByExternalReferenceRequestDto
                                 {
                                     ExternalReferenceType = request.ExternalReferenceType,
                                     ExternalReference = request.ExternalReference
                                 };

            // This call blocks the request thread until the client answers or the timeout passes.
            // Every failure is returned in ErrorMessage rather than thrown.
            var response = Invoke<OpenJobByExternalReferenceResponseDto>( request.UserIdentity, "openJobByExternalReference", requestDto );
            var responseDto = new OpenJobByExternalReferenceResponse();

            // Response null with no error means a reply arrived but its payload deserialized to
            // null.
            if( response.Response == null && string.IsNullOrEmpty( response.ErrorMessage ) )
            {
                responseDto.ErrorMessage = "Unknown error occured.";
            }
            else if( !string.IsNullOrEmpty( response.ErrorMessage ) )
            {
                // An invocation failure such as "User is not logged into Sequoia" or a timeout is
                // passed through unchanged.
                responseDto.ErrorMessage = response.ErrorMessage;
            }
            else if( !string.IsNullOrEmpty( response.Response.ErrorMessage ) )
            {
                // This branch runs only when Response exists; the client itself reported a failure
                // opening the job.
                responseDto.ErrorMessage = response.Response.ErrorMessage;
            }

            Logger.Debug( "Returning response to caller..." );

            // When none of the branches matched, ErrorMessage stays null, which callers read as
            // success.
            return responseDto;
        }
    }
}
