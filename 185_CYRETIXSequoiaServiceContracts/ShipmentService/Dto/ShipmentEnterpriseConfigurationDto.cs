/*
 * Carries shipment enterprise configuration: an id, a flag for defaulting the job reference as the
 * house reference, an optional job reference length and a padding string. The type only holds
 * these values. No code here applies the length or the padding to any reference.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ShipmentEnterpriseConfigurationDto
    {
        #region Member Accessor Field - _ShipmentEnterpriseConfigurationId

        private Guid _ShipmentEnterpriseConfigurationId;
        /// <summary>
        /// Gets or sets the ShipmentEnterpriseConfigurationId property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid ShipmentEnterpriseConfigurationId
        {
            get { return _ShipmentEnterpriseConfigurationId; }
            set { _ShipmentEnterpriseConfigurationId = value; }
        }

        #endregion

        #region Member Accessor Field - _DefaultJobReferenceAsHouseReference

        /// <summary>
        /// This is a plain bool, so a configuration that never set it reads as false.
        /// </summary>
        private bool _DefaultJobReferenceAsHouseReference;
        /// <summary>
        /// Gets or sets the DefaultJobReferenceAsHouseReference property
        /// </summary>
        [DataMember, ProtoMember(20) ]
        public bool DefaultJobReferenceAsHouseReference
        {
            get { return _DefaultJobReferenceAsHouseReference; }
            set { _DefaultJobReferenceAsHouseReference = value; }
        }

        #endregion

        #region Member Accessor Field - _LengthOfJobReference

        /// <summary>
        /// The length is nullable, so null is distinct from a length of 0. Consumers need to handle
        /// null before using it as a length.
        /// </summary>
        private int? _LengthOfJobReference;
        /// <summary>
        /// Gets or sets the LengthOfJobReference property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public int? LengthOfJobReference
        {
            get { return _LengthOfJobReference; }
            set { _LengthOfJobReference = value; }
        }

        #endregion

        #region Member Accessor Field - _PaddingCharacter

        /// <summary>
        /// PaddingCharacter is typed as string, so nothing limits it to a single character. It may
        /// be null, empty or longer.
        /// </summary>
        private string _PaddingCharacter;
        /// <summary>
        /// Gets or sets the PaddingCharacter property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public string PaddingCharacter
        {
            get { return _PaddingCharacter; }
            set { _PaddingCharacter = value; }
        }

        #endregion
    }
}
