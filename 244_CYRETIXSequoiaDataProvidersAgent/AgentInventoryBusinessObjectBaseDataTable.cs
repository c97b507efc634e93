namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce {
    using System;
    using System.Xml.Serialization;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    #if !NoEntityPropertyChangedSupport
    #endif
    
    /// <summary>
    /// Business class definition for the AgentInventoryBusinessObjectBaseDataTable type.  This class represents the server type for the DevForce IBusinessObject adapter. 
    /// </summary>
    [Serializable()]
    [BindingBrowsable((Boolean)(false))]
    public class AgentInventoryBusinessObjectBaseDataTable : EntityTable {


        /// <summary>
        /// Creates a new DataTable of type AgentInventoryBusinessObjectBaseDataTable with no table name or namespace.
        /// </summary>
        public AgentInventoryBusinessObjectBaseDataTable()
            : base() {
        }

        /// <summary> 
        /// Creates a <see cref="T:AgentInventoryBusinessObjectBaseDataTable"/> used by standard .NET serialization.
        /// </summary>
        protected AgentInventoryBusinessObjectBaseDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        /// <summary>
        /// Performs additional mapping between model data and the associated <see cref="DataTable"/> and its elements.  Called every time the model is initialized or merged.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Performs additional initialization of table columns.  Called when an instance of this <see cref="DataTable"/> is created and the schema is initialized.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
        }

    }

}
