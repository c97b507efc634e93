/*
 * Declares the data table for declaration party rows, which adds nothing of its own. Each override
 * only calls the base table's version. The serialization constructor passes its SerializationInfo
 * and StreamingContext to the base so the table can be rebuilt when it is deserialized.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;
    using System;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.Data.Common;
    using FensaFen.Util;
    using FensaFen.Persistence;

    [Serializable]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public class NctsDeclarationPartyBaseDataTable : CYRETIXBusinessObjectDataTable
    {
        public NctsDeclarationPartyBaseDataTable() {
        }

        protected NctsDeclarationPartyBaseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
            : base(pInfo, pContext) {
        }
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();

        }

        public override void InitColumnProperties() {
            base.InitColumnProperties();
        }

    }

}
