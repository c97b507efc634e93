/*
 * Carries one consignment task's status between services: an id, a task type string, an integer
 * position and a nested IcsConsignmentTaskDto. Each value sits in a private field behind a plain
 * property with no checks. Both WCF data contract and protobuf-net attributes are applied, so the
 * same object can go through either serializer.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ConsignmentTaskStatusDto
    {
        #region Member Accessor Field - _ConsignmentTaskStatusId

        /// <summary>
        /// The protobuf tag numbers (10, 20, 30, 40) identify each member on the wire. Changing an
        /// existing tag stops old payloads from mapping to this property.
        /// </summary>
        private Guid _ConsignmentTaskStatusId;
        /// <summary>
        /// Gets or sets the ConsignmentTaskStatusId property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid ConsignmentTaskStatusId
        {
            get { return _ConsignmentTaskStatusId; }
            set { _ConsignmentTaskStatusId = value; }
        }

        #endregion

        #region Member Accessor Field - _TaskType

        private string _TaskType;
        /// <summary>
        /// Gets or sets the TaskType property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string TaskType
        {
            get { return _TaskType; }
            set { _TaskType = value; }
        }

        #endregion

        #region Member Accessor Field - _Position

        /// <summary>
        /// Position is not nullable, so an unset position reads as 0.
        /// </summary>
        private int _Position;
        /// <summary>
        /// Gets or sets the Position property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        #endregion

        #region Member Accessor Property - IcsConsignment
        private IcsConsignmentTaskDto _IcsConsignment;
        [DataMember, ProtoMember(40)]
        public IcsConsignmentTaskDto IcsConsignment 
        {
            get { return _IcsConsignment; }
            set { _IcsConsignment = value; }
        }
        #endregion
    }
}
