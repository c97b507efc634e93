using System;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    // ***********************************************************************
    // Entity: FecInstruction
    // ***********************************************************************
    /// <summary>
    /// FecInstruction (FecInstruction) wraps the 'Declaration.FecInstruction' table.
    /// </summary>
    [Serializable()]
    public sealed class FecInstruction : FecInstructionDataRow {
    
        #region Construction/Destruction

        private FecInstruction() : this(null) {}
        // ***********************************************************************
        /// <summary>
        /// Required by Persistence Framework. Also use to create a new FecInstruction row.  
        /// </summary>      
        /// <remarks>
        /// To create a new row, use the following syntax
        /// <code>
        ///   FecInstruction entity = PersistenceManager.CreateEntity;  
        /// </code>
        /// </remarks>
        // ***********************************************************************
        public FecInstruction(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
        #endregion Construction/Destruction
    } // FecInstruction

} // FecInstruction
