namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    #if !NoEntityPropertyChangedSupport
    #endif
    
    /// <summary>
    /// Business class definition for the EntityPropertyDescriptors type.  This class represents the server type for the DevForce IBusinessObject adapter.  This class maintains descriptors of various business entity properties and their sub-properties and provides the path names of complex sub-properties as succinct <see cref="AdaptedPropertyDescriptor"/> instances.
    /// </summary>
    public static class EntityPropertyDescriptors {

        /// <summary>
        /// Gets an <see cref="AgentInventoryBusinessObjectBasePropertyDescriptor"/> containing the BusinessObject-adapted property descriptors specific to the <see cref="AgentInventoryBusinessObjectBase"/> business entity.
        /// </summary>
        public static AgentInventoryBusinessObjectBasePropertyDescriptor AgentInventoryBusinessObjectBase {
            get { return AgentInventoryBusinessObjectBasePropertyDescriptor.Instance; }
        }

        /// <summary>
        /// Gets an <see cref="ListAgentInventoryViewPropertyDescriptor"/> containing the BusinessObject-adapted property descriptors specific to the <see cref="ListAgentInventoryView"/> business entity.
        /// </summary>
        public static ListAgentInventoryViewPropertyDescriptor ListAgentInventoryView {
            get { return ListAgentInventoryViewPropertyDescriptor.Instance; }
        }


        /// <summary>
        /// Provides descriptors for properties of the AgentInventoryBusinessObjectBase business entity as well as  descriptors for the property sub-paths on complex sub-type properties.
        /// </summary>
        public class AgentInventoryBusinessObjectBasePropertyDescriptor : AdaptedPropertyDescriptor {
            /// <summary>
            /// Provides an <see cref="AdaptedPropertyDescriptor"/> for accessing the properties and sub-properties of <see cref="AgentInventoryBusinessObjectBase"/> instances.
            /// </summary>
            /// <param name="pParentDescriptor">Parent <see cref="PropertyDescriptor"/> for the complex type property containing the <see cref="AgentInventoryBusinessObjectBase"/> sub-properties.</param>
            /// <param name="pPropertyPath">Relative path to the parent descriptor.</param>
            protected AgentInventoryBusinessObjectBasePropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            /// <summary>
            /// Provides an <see cref="AdaptedPropertyDescriptor"/> for accessing the properties and sub-properties of <see cref="AgentInventoryBusinessObjectBase"/> instances.
            /// </summary>
            /// <param name="pComponentType">Type of the owning component.</param>
            protected AgentInventoryBusinessObjectBasePropertyDescriptor(Type pComponentType) : base(pComponentType) { }

            /// <summary>
            /// Gets an instance of the <see cref="AgentInventoryBusinessObjectBasePropertyDescriptor"/>.
            /// </summary>
            internal static AgentInventoryBusinessObjectBasePropertyDescriptor Instance = new AgentInventoryBusinessObjectBasePropertyDescriptor(typeof(AgentInventoryBusinessObjectBase));
        }

        /// <summary>
        /// Provides descriptors for properties of the ListAgentInventoryView data entity.
        /// </summary>
        public class ListAgentInventoryViewPropertyDescriptor : AgentInventoryBusinessObjectBasePropertyDescriptor {
            /// <summary>
            /// Provides an <see cref="AdaptedPropertyDescriptor"/> for accessing the properties and sub-properties of <see cref="ListAgentInventoryView"/> instances.
            /// </summary>
            /// <param name="pParentDescriptor">Parent <see cref="PropertyDescriptor"/> for the complex type property containing the <see cref="ListAgentInventoryView"/> sub-properties.</param>
            /// <param name="pPropertyPath">Relative path to the parent descriptor.</param>
            public ListAgentInventoryViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }

            /// <summary>
            /// Provides an <see cref="AdaptedPropertyDescriptor"/> for accessing the properties and sub-properties of <see cref="ListAgentInventoryView"/> instances.
            /// </summary>
            /// <param name="pComponentType">Type of the owning component.</param>
            protected ListAgentInventoryViewPropertyDescriptor(Type pComponentType) : base(pComponentType) { }


            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AgentInventoryID property.
            /// </summary>
            public AdaptedPropertyDescriptor AgentInventoryID {
                get { return this.Get("AgentInventoryID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ErtsInventoryID property.
            /// </summary>
            public AdaptedPropertyDescriptor ErtsInventoryID {
                get { return this.Get("ErtsInventoryID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  NominatedAgentID property.
            /// </summary>
            public AdaptedPropertyDescriptor NominatedAgentID {
                get { return this.Get("NominatedAgentID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AirWaybillPrefix property.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillPrefix {
                get { return this.Get("AirWaybillPrefix"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AirWaybillMaster property.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillMaster {
                get { return this.Get("AirWaybillMaster"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AirWaybillHouse property.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillHouse {
                get { return this.Get("AirWaybillHouse"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AirWaybillSplitReference property.
            /// </summary>
            public AdaptedPropertyDescriptor AirWaybillSplitReference {
                get { return this.Get("AirWaybillSplitReference"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  OriginLocationID property.
            /// </summary>
            public AdaptedPropertyDescriptor OriginLocationID {
                get { return this.Get("OriginLocationID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  DestinationLocationID property.
            /// </summary>
            public AdaptedPropertyDescriptor DestinationLocationID {
                get { return this.Get("DestinationLocationID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ShedID property.
            /// </summary>
            public AdaptedPropertyDescriptor ShedID {
                get { return this.Get("ShedID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  IsMaster property.
            /// </summary>
            public AdaptedPropertyDescriptor IsMaster {
                get { return this.Get("IsMaster"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  FlightNumber property.
            /// </summary>
            public AdaptedPropertyDescriptor FlightNumber {
                get { return this.Get("FlightNumber"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  FlightDate property.
            /// </summary>
            public AdaptedPropertyDescriptor FlightDate {
                get { return this.Get("FlightDate"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  PiecesExpected property.
            /// </summary>
            public AdaptedPropertyDescriptor PiecesExpected {
                get { return this.Get("PiecesExpected"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  PiecesReceived property.
            /// </summary>
            public AdaptedPropertyDescriptor PiecesReceived {
                get { return this.Get("PiecesReceived"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  PiecesRecieved property.
            /// </summary>
            public AdaptedPropertyDescriptor PiecesRecieved {
                get { return this.Get("PiecesRecieved"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  GrossWeight property.
            /// </summary>
            public AdaptedPropertyDescriptor GrossWeight {
                get { return this.Get("GrossWeight"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  GoodsDescription property.
            /// </summary>
            public AdaptedPropertyDescriptor GoodsDescription {
                get { return this.Get("GoodsDescription"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  Status1Set property.
            /// </summary>
            public AdaptedPropertyDescriptor Status1Set {
                get { return this.Get("Status1Set"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  Status2Set property.
            /// </summary>
            public AdaptedPropertyDescriptor Status2Set {
                get { return this.Get("Status2Set"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CcsCreationTime property.
            /// </summary>
            public AdaptedPropertyDescriptor CcsCreationTime {
                get { return this.Get("CcsCreationTime"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CustomsSummaryText property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsSummaryText {
                get { return this.Get("CustomsSummaryText"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CustomsSummaryTime property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsSummaryTime {
                get { return this.Get("CustomsSummaryTime"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AgentReference property.
            /// </summary>
            public AdaptedPropertyDescriptor AgentReference {
                get { return this.Get("AgentReference"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  StatusTime property.
            /// </summary>
            public AdaptedPropertyDescriptor StatusTime {
                get { return this.Get("StatusTime"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  IsPreArrival property.
            /// </summary>
            public AdaptedPropertyDescriptor IsPreArrival {
                get { return this.Get("IsPreArrival"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  IsAgentPrearrival property.
            /// </summary>
            public AdaptedPropertyDescriptor IsAgentPrearrival {
                get { return this.Get("IsAgentPrearrival"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CreatedOn property.
            /// </summary>
            public AdaptedPropertyDescriptor CreatedOn {
                get { return this.Get("CreatedOn"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ModifiedOn property.
            /// </summary>
            public AdaptedPropertyDescriptor ModifiedOn {
                get { return this.Get("ModifiedOn"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  IsDeleted property.
            /// </summary>
            public AdaptedPropertyDescriptor IsDeleted {
                get { return this.Get("IsDeleted"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CustomsStatusID property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusID {
                get { return this.Get("CustomsStatusID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  InventoryStatusID property.
            /// </summary>
            public AdaptedPropertyDescriptor InventoryStatusID {
                get { return this.Get("InventoryStatusID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  SdcCodeID property.
            /// </summary>
            public AdaptedPropertyDescriptor SdcCodeID {
                get { return this.Get("SdcCodeID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CarrierID property.
            /// </summary>
            public AdaptedPropertyDescriptor CarrierID {
                get { return this.Get("CarrierID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  Finalised property.
            /// </summary>
            public AdaptedPropertyDescriptor Finalised {
                get { return this.Get("Finalised"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ParentAirWaybillId property.
            /// </summary>
            public AdaptedPropertyDescriptor ParentAirWaybillId {
                get { return this.Get("ParentAirWaybillId"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ReceiptLocationID property.
            /// </summary>
            public AdaptedPropertyDescriptor ReceiptLocationID {
                get { return this.Get("ReceiptLocationID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AgentCode property.
            /// </summary>
            public AdaptedPropertyDescriptor AgentCode {
                get { return this.Get("AgentCode"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AgentName property.
            /// </summary>
            public AdaptedPropertyDescriptor AgentName {
                get { return this.Get("AgentName"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ShedCode property.
            /// </summary>
            public AdaptedPropertyDescriptor ShedCode {
                get { return this.Get("ShedCode"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ShedLocation property.
            /// </summary>
            public AdaptedPropertyDescriptor ShedLocation {
                get { return this.Get("ShedLocation"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  OriginPort property.
            /// </summary>
            public AdaptedPropertyDescriptor OriginPort {
                get { return this.Get("OriginPort"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  OriginPortName property.
            /// </summary>
            public AdaptedPropertyDescriptor OriginPortName {
                get { return this.Get("OriginPortName"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  DestinationPort property.
            /// </summary>
            public AdaptedPropertyDescriptor DestinationPort {
                get { return this.Get("DestinationPort"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  DestinationPortName property.
            /// </summary>
            public AdaptedPropertyDescriptor DestinationPortName {
                get { return this.Get("DestinationPortName"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  PortOfArrival property.
            /// </summary>
            public AdaptedPropertyDescriptor PortOfArrival {
                get { return this.Get("PortOfArrival"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  AirCarrierCode property.
            /// </summary>
            public AdaptedPropertyDescriptor AirCarrierCode {
                get { return this.Get("AirCarrierCode"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CarrierName property.
            /// </summary>
            public AdaptedPropertyDescriptor CarrierName {
                get { return this.Get("CarrierName"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  SdcCode property.
            /// </summary>
            public AdaptedPropertyDescriptor SdcCode {
                get { return this.Get("SdcCode"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  InventoryStatus property.
            /// </summary>
            public AdaptedPropertyDescriptor InventoryStatus {
                get { return this.Get("InventoryStatus"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  JobHeaderID property.
            /// </summary>
            public AdaptedPropertyDescriptor JobHeaderID {
                get { return this.Get("JobHeaderID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  JobReference property.
            /// </summary>
            public AdaptedPropertyDescriptor JobReference {
                get { return this.Get("JobReference"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  CustomsStatusCode property.
            /// </summary>
            public AdaptedPropertyDescriptor CustomsStatusCode {
                get { return this.Get("CustomsStatusCode"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  NumberOfChildren property.
            /// </summary>
            public AdaptedPropertyDescriptor NumberOfChildren {
                get { return this.Get("NumberOfChildren"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  JobTypeID property.
            /// </summary>
            public AdaptedPropertyDescriptor JobTypeID {
                get { return this.Get("JobTypeID"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  Key property.
            /// </summary>
            public AdaptedPropertyDescriptor Key {
                get { return this.Get("Key"); }
            }
            /// <summary>
            /// Gets an <see cref="AdaptedPropertyDescriptor"/> for the  ExternalReference property.
            /// </summary>
            public AdaptedPropertyDescriptor ExternalReference {
                get { return this.Get("ExternalReference"); }
            }
            /// <summary>
            /// Gets an instance of the <see cref="ListAgentInventoryViewPropertyDescriptor"/> class.
            /// </summary>
            internal static ListAgentInventoryViewPropertyDescriptor Instance = new ListAgentInventoryViewPropertyDescriptor(typeof(ListAgentInventoryView));

        }   


    }

}
