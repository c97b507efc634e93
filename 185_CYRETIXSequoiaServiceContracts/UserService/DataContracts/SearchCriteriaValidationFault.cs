using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract that defines fault if when saving or updating a search criteria a validation exception happens
    /// </summary>
    [DataContract]
    public class SearchCriteriaValidationFault
    {
        /// <summary>
        /// Constructor for validation error fault
        /// </summary>
        public SearchCriteriaValidationFault()
        {
            this.ValidationErrors = new List<String>();
        }

        /// <summary>
        /// Gets or sets the property validation errors
        /// </summary>
        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
