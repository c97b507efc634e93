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
    // Entity: FecInstructionDeclarationType
    // ***********************************************************************
    /// <summary>
    /// FecInstructionDeclarationType (FecInstructionDeclarationType) wraps the 'Declaration.FecInstructionDeclarationType' table.
    /// <para>No table description available.</para>
    /// </summary>
    [Serializable()]
    public sealed class FecInstructionDeclarationType : FecInstructionDeclarationTypeDataRow {
    
        #region Construction/Destruction

        private FecInstructionDeclarationType() : this(null) {}
        // ***********************************************************************
        /// <summary>
        /// Required by Persistence Framework. Also use to create a new FecInstructionDeclarationType row.  
        /// </summary>      
        /// <remarks>
        /// To create a new row, use the following syntax
        /// <code>
        ///   FecInstructionDeclarationType entity = PersistenceManager.CreateEntity;  
        /// </code>
        /// </remarks>
        // ***********************************************************************
        public FecInstructionDeclarationType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
        #endregion Construction/Destruction
    } // FecInstructionDeclarationType

} // FecInstruction
