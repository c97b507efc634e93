/*
 * Sealed row type that ListNctsMovementViewDataTable builds for each record; both constructors
 * hand a row builder to the base row, the private one passing null.
 */
using System.Data;
using System.Data.SqlClient;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [System.Serializable()]
    public sealed partial class ListNctsMovementView : ListNctsMovementViewDataRow
    {
        private ListNctsMovementView()
            : this(null) {
        }

        public ListNctsMovementView(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
    }
}
