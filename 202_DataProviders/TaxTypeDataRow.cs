/*
 * Sealed TaxType row built from a DataRowBuilder; its private parameterless constructor chains to
 * that one with a null builder.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using FensaFen.Persistence;
    using System.Data;
    using FensaFen.Persistence.Rdb;

    [Serializable()]
    public sealed class TaxType : TaxTypeDataRow {
          
        private TaxType() : this (null) {
            
        }
        
        public TaxType(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
            ;
        }
    }
}
