using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    /// <summary>
    /// ProductNotFound fault contract.
    /// </summary>
    [DataContract]
    public class ProductNotFoundFault
    {
        /// <summary>
        /// Gets or sets Message.
        /// </summary>
        [DataMember]
        public string Message { get; set; }
    }
}
