/*
 * Deletes a job identified by XML by filling in the hooks of DeleteObjectFromXmlBase for
 * JobHeader. It supplies a deletion-specific mapping and the job-identifier XSD, and reports the
 * job's IsDeleted flag as text.
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class DeleteJobRequest : DeleteObjectFromXmlBase<JobHeader>
    {
        public DeleteJobRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapXmlToJobHeaderForDeletion";
        }

        protected override string GetXsdFileName()
        {
            return "JobIdentifier.xsd";
        }

        /// <summary>
        /// Formatting with the invariant culture keeps the returned text the same whatever the
        /// server's culture is, so callers can compare it against fixed strings.
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            return ((JobHeaderDataRow) businessObject).IsDeleted.ToString(CultureInfo.InvariantCulture);
        }
    }
}
