namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// A derived EntityRow class that encapsulates rows in the 'WarehousingResponse' table defined within the 'Declaration' schema owner
    /// within the BusinessObjectModel data source.
    /// </summary> 
    /// <remarks>
    /// The WarehousingResponse class defines the structure of rows in the 'WarehousingResponse' table.  It extends the 
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject"/> class which extends the <see cref="FensaFen.Persistence.Entity"/> class 
    /// which wraps a <see cref="System.Data.DataRow"/>.  Additional information on this data row may be obtained 
    /// by inspecting its corresponding <see cref="CYRETIX.Sequoia.BusinessObjectModel.WarehousingResponseDataTable"/> instance.
    /// </remarks>
    [Serializable]
    public sealed class WarehousingResponse : WarehousingResponseDataRow {

        #region Ctor for internal use only ..............................
    
        /// <summary>
        /// Construct an instance of WarehousingResponse. 
        /// </summary>
        private WarehousingResponse() : this(null) {
        }

        /// <summary>
        /// This constructor is required for proper serialization / deserialization by <br/>
        /// ADO.NET.  <i>This is for ADO.NET internal use only.</i>
        /// <code>public WarehousingResponse(System.Data.DataRowBuilder pRowBuilder){}</code>
        /// </summary>
        /// <param name="pRowBuilder">A helper object used by ADO.NET to construct DataRows. 
        ///  <i>This is for ADO.NET internal use only.</i></param>  
        public WarehousingResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion
      
        #region WarehousingResponse Factory Methods ......................

        /// <summary>
        /// Static WarehousingResponse factory method.
        /// </summary>
        /// <param name="sadAcceptanceResponse">SadAcceptanceResponse</param>
        public static WarehousingResponse Create(SadAcceptanceResponse sadAcceptanceResponse) {
            var warehousingResponse = Create<WarehousingResponse>(sadAcceptanceResponse.PersistenceManager);
            sadAcceptanceResponse.WarehousingResponse = warehousingResponse;
            return warehousingResponse;
        }
        #endregion
    }
}
