/*
 * Asks a user's Sequoia client to open a declaration identified by its UCR and part number, and
 * reports back only whether that worked. The handler copies the request fields into a DTO and
 * passes it to the base Invoke with the user identity and the "openDeclarationByDeclarationUcr"
 * event. Invoke resolves the user, publishes the message and blocks until the client replies or
 * the wait times out. The handler then reduces the result to a single error message, which stays
 * null on success.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Interop.Http.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using ServiceStack;
using MethodBase=System.Reflection.MethodBase;

namespace CYRETIX.Sequoia.Interop.Http.DeclarationService
{
    /// <summary>
    /// Declaration interop service
    /// </summary>
    public class DeclarationInteropService : InteropServiceBase
    {
        /// <summary>
        /// Gets logging service
        /// </summary>
        protected override ILoggingService Logger
        {
            get
            {
                // GetCurrentMethod here is this getter, so loggers are named after
                // DeclarationInteropService; a new factory is built on every access.
                return new LoggerFactory().GetLoggingService( MethodBase.GetCurrentMethod().DeclaringType );
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="httpServerHostingContext">Injected http server hosting context instance</param>
        /// <param name="jsonSerializer">Injected json serializer</param>
        /// <param name="threadingFactory">Injected threading factory</param>
        public DeclarationInteropService( IHttpServerHostingContext httpServerHostingContext, IJsonSerializer jsonSerializer, IThreadingFactory threadingFactory ) : base( httpServerHostingContext, jsonSerializer, threadingFactory )
        { }

        /// <summary>
        /// Handles opening a declaration given its UCR details
        /// </summary>
        /// <param name="request">Http request details</param>
        /// <returns>Http response</returns>
        public OpenDeclarationByDeclarationUcrResponse Any( OpenDeclarationByDeclarationUcrRequest request )
        {
            Logger.Debug( "Received request to open a declaration on the Sequoia client given some external reference details." );

            // The request's DeclarationUcrPart is carried as DeclarationUcrPartNumber in the DTO.
            var requestDto = new OpenDeclarationByDeclarationUcrRequestDto
            {
                DeclarationUcr = request.DeclarationUcr,
                DeclarationUcrPartNumber = request.DeclarationUcrPart
            };

            // Invoke catches its own exceptions. Missing users, publish failures and timeouts
            // (default 30 seconds) all come back in ErrorMessage instead.
            var response = Invoke<OpenDeclarationByDeclarationUcrResponseDto>( request.UserIdentity, "openDeclarationByDeclarationUcr", requestDto );
            var responseDto = new OpenDeclarationByDeclarationUcrResponse();

            // This case covers a reply that arrived but deserialized to null, with no error
            // recorded.
            if( response.Response == null && string.IsNullOrEmpty( response.ErrorMessage ) )
            {
                responseDto.ErrorMessage = "Unknown error occured.";
            }
            else if( !string.IsNullOrEmpty( response.ErrorMessage ) )
            {
                // Errors from the invocation take priority. For example, an unknown identity
                // yields "User can not be found from passed in user identifier [...]".
                responseDto.ErrorMessage = response.ErrorMessage;
            }
            else if( !string.IsNullOrEmpty( response.Response.ErrorMessage ) )
            {
                // This branch is reached only when Response is non-null, so reading its
                // ErrorMessage here is guarded by the checks above.
                responseDto.ErrorMessage = response.Response.ErrorMessage;
            }

            Logger.Debug( "Returning response to caller..." );

            return responseDto;
        }
    }
}
