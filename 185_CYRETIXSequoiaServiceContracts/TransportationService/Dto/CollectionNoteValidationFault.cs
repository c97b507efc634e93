/*
 * WCF fault contract carrying validation messages for a collection note; the constructor starts
 * the list empty so callers can append messages without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    public class CollectionNoteValidationFault : CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper.IValidationFault
    {
        public CollectionNoteValidationFault()
        {
            this.ValidationErrors = new List<string>();
        }

        [DataMember]
        public IList<string> ValidationErrors { get; set; }
    }
}
