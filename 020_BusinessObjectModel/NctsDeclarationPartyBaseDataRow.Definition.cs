/*
 * Abstract base row that exposes its owning table as NctsDeclarationPartyBaseDataTable, so
 * subclasses can reach typed columns without casting.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Data.Common;
    using FensaFen.Util;
    using FensaFen.Persistence;

    [Serializable]
    public abstract class NctsDeclarationPartyBaseDataRow : CYRETIXBusinessObject
    {
        protected NctsDeclarationPartyBaseDataRow(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}

		[FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public NctsDeclarationPartyBaseDataTable TypedTable
        {
            // The cast throws InvalidCastException if the row belongs to a table of any other
            // type.
            get { return (NctsDeclarationPartyBaseDataTable)Table; }
        }

    }
}
