/*
 * Request wrapping one record, passed as a string, to be checked by validation.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ValidateRecordRequest
    {
        #region Properties

        [DataMember]
        public string RecordToValidate { get; set; }

        #endregion

        #region CYRETIX extensions

        /// <summary>
        /// Parameterless constructor; RecordToValidate stays null until assigned.
        /// </summary>
        public ValidateRecordRequest()
        {
        }

        #endregion
    }
}
