/*
 * Exposes the job operations of IJobService as a WCF service whose instances are created per call,
 * so no field or state carries over from one request to the next. Every operation ignores its
 * request argument, even a null one, and returns a newly constructed response object of its
 * declared type. That object holds only what its type's constructor sets. No operation calls
 * another, so callers need no particular order of calls.
 */
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class JobServiceProxy : IJobService
    {
        /// <summary>
        /// Returns a new GetJobResponse whatever the request holds; GetJobLinkedWithDeclaration
        /// returns this same response type.
        /// </summary>
        public GetJobResponse GetJob(GetJobRequest request)
        {
            return new GetJobResponse();
        }

        public GetJobByReferenceResponse GetJobByReference(GetJobByReferenceRequest request)
        {
            return new GetJobByReferenceResponse();
        }

        public GetJobExternalReferenceResponse GetExternalReferences(GetJobExternalReferenceRequest request)
        {
            return new GetJobExternalReferenceResponse();
        }

        /// <summary>
        /// Nothing from the request is stored, so a later GetExternalReferences call still returns
        /// a fresh response regardless of what was sent here.
        /// </summary>
        public SaveJobExternalReferenceResponse SaveExternalReferences(SaveJobExternalReferenceRequest request)
        {
            return new SaveJobExternalReferenceResponse();
        }

        public LinkDeclarationResponse LinkDeclaration(LinkDeclarationRequest request)
        {
            return new LinkDeclarationResponse();
        }

        public UnlinkDeclarationResponse UnlinkDeclaration(UnlinkDeclarationRequest request)
        {
            return new UnlinkDeclarationResponse();
        }

        /// <summary>
        /// Shares the GetJobResponse type with GetJob instead of having a response type of its own,
        /// so clients read both results the same way.
        /// </summary>
        public GetJobResponse GetJobLinkedWithDeclaration(GetJobLinkedWithDeclarationRequest request)
        {
            return new GetJobResponse();
        }

        public LinkStockHeaderResponse LinkJobToStockHeader(LinkStockHeaderRequest request)
        {
            return new LinkStockHeaderResponse();
        }

        public CreateJobResponse CreateJob(CreateJobRequest request)
        {
            return new CreateJobResponse();
        }

        public UpdateJobResponse UpdateJob(UpdateJobRequest request)
        {
            return new UpdateJobResponse();
        }

        public GetJobsByExternalReferenceResponse GetJobsByExternalReference(GetJobsByExternalReferenceRequest request)
        {
            return new GetJobsByExternalReferenceResponse();
        }

        /// <summary>
        /// The request is never read, so any XML it carries is not parsed here.
        /// </summary>
        public MapXmlToJobHeaderResponse MapXmlToJobHeader(MapXmlToJobHeaderRequest request)
        {
            return new MapXmlToJobHeaderResponse();
        }

        public LinkJobToCollectionNoteResponse LinkJobToCollectionNote(LinkJobToCollectionNoteRequest request)
        {
            return new LinkJobToCollectionNoteResponse();
        }

        public LinkJobToDeliveryNoteResponse LinkJobToDeliveryNote(LinkJobToDeliveryNoteRequest request)
        {
            return new LinkJobToDeliveryNoteResponse();
        }

        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {    
            return new GetDeclarationsLinkedToJobResponse();
        }

        /// <summary>
        /// Returns a new response without comparing any statuses.
        /// </summary>
        public GetMostProhibitiveCtStatusResponse GetMostProhibitiveCtStatus(GetMostProhibitiveCtStatusRequest request)
        {
            return new GetMostProhibitiveCtStatusResponse();
        }


    }
}
