/*
 * Abstract base for API responses, giving each one a list of ErrorResponse entries.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public abstract class SequoiaApiResponseBase
    {
        #region Properties

        [DataMember]
        public List<ErrorResponse> Errors { get; set; }

        #endregion

        protected SequoiaApiResponseBase()
        {
            // Lets callers add errors without a null check; DataContractSerializer skips
            // constructors, so deserialized instances may still have null.
            Errors = new List<ErrorResponse>();
        }
    }
}
