using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// A domain object representing one row from the RoleTypeModule table.
    /// </summary>
    /// <remarks>
    /// If this object needs methods that are not mapped into a table (e.g. calculated properties),
    /// and all properties are data driven, add them to RoleTypeModule.cs.
    /// </remarks>
    [Serializable]
    public sealed class RoleTypeModule : RoleTypeModuleDataRow
    {
        private RoleTypeModule() : this(null)
        {
        }
        /// <summary>
        /// Constructor to support creation of DataRows in a DataTable.
        /// </summary>
        /// <remarks>
        /// Do not attempt to create instances of this type with a new/New operator.
        /// </remarks>
        public RoleTypeModule( DataRowBuilder pRowBuilder )
            : base( pRowBuilder )
        {
        }
    } // class RoleTypeModule
} // namespace CYRETIX.Sequoia.BusinessObjectModel
