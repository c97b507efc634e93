/*
 * Maps a job header publication to its job reference as the API response content, or to an empty
 * string when the header is a null business object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class JobUpdateMapper : PublicationServiceEventToApiEventMapperBase<JobHeader>
    {
        public JobUpdateMapper(IUnityContainer injectionContainer)
            : base(injectionContainer)
        {
        }

        protected override string GenerateResponseContentFromBusinessObject(JobHeader businessObject) => businessObject.IsBusinessObjectNull() ? string.Empty : businessObject.JobReference;
    }
}
