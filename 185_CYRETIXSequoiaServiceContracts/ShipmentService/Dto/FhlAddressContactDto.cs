/*
 * Holds one contact entry as two plain strings, a contact identifier and a number, stored exactly
 * as set with no validation.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    /// <summary>
    /// Besides the data contract and protobuf contract, the type is also marked [Serializable], so
    /// binary formatters can handle it too. Only the attributed properties, tags 10 and 20, are
    /// serialized.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlAddressContactDto
    {
        #region Member Accessor Field - _ContactIdentifier

        private string _ContactIdentifier;
        /// <summary>
        /// Gets or sets the ContactIdentifier property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string ContactIdentifier
        {
            get { return _ContactIdentifier; }
            set { _ContactIdentifier = value; }
        }

        #endregion

        #region Member Accessor Field - _Number

        private string _Number;
        /// <summary>
        /// Gets or sets the Number property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        #endregion
    }
}
