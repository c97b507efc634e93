using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.DepService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DepService.DataContracts
{
    #region Update Dep Status

    /// <summary>
    /// This is the request object that is used when attempting to change the status of a DEP.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateDepStatusRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public DepStatus DepStatus { get; set; }
    }

    /// <summary>
    /// This is the response object that is returned when attempting to change the status of a DEP.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateDepStatusResponse
    {
    }
    #endregion

    #region Create

    /// <summary>
    /// This is the request object that is used to create a Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateDepHeaderRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public DepHeaderDto DepHeader { get; set; }
    }

    /// <summary>
    /// This is the response object returned when attempting to create a Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateDepHeaderResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DepHeaderDto CreatedDepHeader { get; set; }
    }

    #endregion

    #region Delete

    /// <summary>
    /// This is the request object that is used when attempting to delete a Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteDepHeaderRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }
    }

    /// <summary>
    /// This is the response object returned when attempting to delete a Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteDepHeaderResponse
    {
    }
    #endregion

    #region Fault

    /// <summary>
    /// This type represents a fault that is returned when an Dep header is invalid.
    /// </summary>
    [DataContract]
    public class DepHeaderInvalidFault
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public DepHeaderInvalidFault()
        {
            ValidationErrors = new List<string>();
        }

        /// <summary>
        /// This collection holds any validation errors that were found when validating an Dep header.
        /// </summary>
        [DataMember]
        public List<string> ValidationErrors { get; set; }
    }

    #endregion

    #region GetDepHeader

    /// <summary>
    /// This is the request object that is used when attempting to fetch an Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDepHeaderRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DepHeaderIdentifier { get; set; }
    }

    /// <summary>
    /// This is the response object returned when attempting to fetch a Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDepHeaderResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DepHeaderDto DepHeaderRecord { get; set; }
    }

    #endregion

    #region GetResponseToDepArrival

    /// <summary>
    /// This is the request object that is used when attempting to fetch the response to a Dep arrival.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetResponseToDepArrivalRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public string DelcarationUcr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcrPartNumber { get; set; }
    }


    /// <summary>
    /// This is the response object returned when attempting to fetch the response to a Dep arrival.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetResponseToDepArrivalResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DepResponseDto DepResponse { get; set; }
    }

    #endregion

    #region GetDepHeaderLinkedToDeclaration

    /// <summary>
    /// This is the request object that is used to fetch a linked Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDepHeaderLinkedToDeclarationRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto DeclarationIdentifier { get; set; }
    }

    /// <summary>
    /// This is the response object that is returned when attempting to fetch a linked Dep header.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetDepHeaderLinkedToDeclarationResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public DepHeaderDto DepHeader { get; set; }
    }

    #endregion
}
