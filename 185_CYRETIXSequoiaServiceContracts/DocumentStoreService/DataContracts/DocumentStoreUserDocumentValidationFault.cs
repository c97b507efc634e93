/*
 * Fault returning a list of validation messages for a user document.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts
{
    [DataContract]
    public class DocumentStoreUserDocumentValidationFault
    {
        [DataMember]
        public IList<string> ValidationErrors { get; set; }

        /// <summary>
        /// Starts the list empty so handlers can add messages without a null check.
        /// </summary>
        public DocumentStoreUserDocumentValidationFault()
        {
            ValidationErrors = new List<string>();
        }
    }
}
