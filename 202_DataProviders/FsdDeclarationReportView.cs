/*
 * Sealed concrete row type for FsdDeclarationReportView, adding only constructors over
 * FsdDeclarationReportViewDataRow.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Entity representing FsdDeclarationReportView records in the 'default' datasource.
    /// </summary>
    [Serializable]
    public sealed class FsdDeclarationReportView : FsdDeclarationReportViewDataRow {
        /// <summary>
        /// Passes a null builder on to the builder constructor.
        /// </summary>
        private FsdDeclarationReportView() : this(null) { }
        /// <summary>
        /// Called by FsdDeclarationReportViewDataTable.NewRowFromBuilder.
        /// </summary>
        public FsdDeclarationReportView(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  
    }
}
