/*
 * Serializable pair of an integer code and a message; ErrorResponse.AddError creates these, using
 * code -1 when no code is given.
 */
namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Response
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class ErrorDetail
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
