namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using CYRETIX.Sequoia.BusinessObjectModel;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// This class acts as an implementation for creating a new JobReference when passed xml.
    /// </summary>
    internal class CreateJobReferenceTypeRequest : SaveObjectFromXmlBase<JobReferenceType>
    {
        public CreateJobReferenceTypeRequest(CYRETIX.Common.Logging.ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        /// <summary>
        /// Gets the name of the mapping from XML to an JobReferenceType
        /// </summary>
        /// <returns>A string containing the name of the mapping from XML to an JobReferenceType</returns>
        protected override string GetMappingClassName()
        {
            return @"mapping:\MapXmlToNewJobReferenceType";
        }

        /// <summary>
        /// Gets the name of the schema used for validating the input
        /// </summary>
        /// <returns>A string containing the name of the schema used for validating the input</returns>
        protected override string GetXsdFileName()
        {
            return "JobReferenceType.xsd";
        }

        protected override string GetReturnValue(JobReferenceType businessObject)
        {
            return businessObject.Code;
        }
    }
}
