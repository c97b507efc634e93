using System;
using System.Data;
using CYRETIX.Sequoia.Common;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Strongly-typed data row, type is ErtsWarehouseLocation.
    /// </summary>
    [Serializable()]
    public sealed class ErtsWarehouseLocation: ErtsWarehouseLocationDataRow 
    {
        //----------------------------------------------------------------------
		// CONSTRUCTORS
		//----------------------------------------------------------------------
        /// <summary>
        /// Initializes a new instance of ErtsWarehouseLocation.
        /// </summary>
        private ErtsWarehouseLocation(): this(null){}
        /// <summary>
        /// Initializes a new instance of ErtsWarehouseLocation.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        public ErtsWarehouseLocation(System.Data.DataRowBuilder pRowBuilder): base(pRowBuilder){}

        public override string ToString()
        {
            if (IsNullEntity == false)
            {
                return Location;
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
