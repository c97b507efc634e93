using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    public class CollectionNoteValidationFault : ValidationHelper.IValidationFault
    {
        public CollectionNoteValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
