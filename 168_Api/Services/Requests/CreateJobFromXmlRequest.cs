/*
 * Creates a new job from XML by filling in the hooks of SaveObjectFromXmlBase for JobHeader. It
 * names the XML mapping registration and the XSD file to use, and reports the job reference of the
 * job that results.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class CreateJobFromXmlRequest : SaveObjectFromXmlBase<JobHeader>
    {
        internal CreateJobFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\XmlToNewJobMapper";
        }

        protected override string GetXsdFileName()
        {
            return "JobHeader.xsd";
        }

        /// <summary>
        /// The cast assumes the mapped JobHeader is a JobHeaderDataRow. Any other implementation
        /// throws InvalidCastException here.
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            return ((JobHeaderDataRow)businessObject).JobReference;
        }
    }
}
