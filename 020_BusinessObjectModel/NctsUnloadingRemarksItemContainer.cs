/*
 * Row type for the containers of an unloading-remarks item; it adds nothing to the inherited
 * column and parent accessors beyond its two constructors.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region Using Namespaces

    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using DevExpress.Data.Filtering;
    using CYRETIX;

    #endregion

    /// <summary>
    /// strongly typed DataRow for the EntityModel entity type 'NctsUnloadingRemarksItemContainer'.
    /// </summary>
    [Serializable()]
    public sealed class NctsUnloadingRemarksItemContainer: NctsUnloadingRemarksItemContainerDataRow {
        /// <summary>
        /// The parameterless constructor forwards a null DataRowBuilder to the public constructor,
        /// which passes it unchanged to the base class.
        /// </summary>
        private NctsUnloadingRemarksItemContainer()
            : this((System.Data.DataRowBuilder)null) {
        }
        public NctsUnloadingRemarksItemContainer(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    }

}
