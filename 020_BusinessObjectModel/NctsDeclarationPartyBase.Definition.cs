/*
 * Abstract row type between NctsDeclarationPartyBaseDataRow and its subclasses; it only passes the
 * DataRowBuilder to the base and adds no members.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using CYRETIX.Sequoia.BusinessObjectModel.Properties;
    using System;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Data.Common;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    [Serializable]
    public abstract class NctsDeclarationPartyBase : NctsDeclarationPartyBaseDataRow
    {
        protected NctsDeclarationPartyBase(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {}
    }
}
