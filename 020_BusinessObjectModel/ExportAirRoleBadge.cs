using System;
using System.Data;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Strongly-typed data row, type is ExportAirRoleBadge.
    /// </summary>
    [Serializable()]
    public sealed class ExportAirRoleBadge: ExportAirRoleBadgeDataRow 
    {
        //----------------------------------------------------------------------
		// CONSTRUCTORS
		//----------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of ExportAirRoleBadge.
        /// </summary>
        private ExportAirRoleBadge(): this(null){}
        /// <summary>
        /// Initializes a new instance of ExportAirRoleBadge.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        public ExportAirRoleBadge(System.Data.DataRowBuilder pRowBuilder): base(pRowBuilder){}
    }
}
