using System;
using System.Data.SqlTypes;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// <see cref = "ErtsGoodsOnHand"/> is an entity that represents the 'ErtsGoodsOnHand' table and is mapped to the data source via the <see cref="ErtsGoodsOnHandDataRow"/>.
	/// This is the class that is used when executing queries and saves against the DataManager (inherited from the <see cref="EntityManager"/>) for rows of type 'ErtsGoodsOnHand'."/>. 
	/// The row type can be changed during queries or fetches simply by setting the 'RowType' property.
	/// </summary>
	[Serializable()]
	public sealed class ErtsGoodsOnHand : ErtsGoodsOnHandDataRow {

		ErtsGoodsOnHand() : this(null) {
		}

		/// <summary>
		/// Provides construction of a <see cref = "DataRow" /> by a <see cref = "EntityManager" />.
		/// </summary>
		public ErtsGoodsOnHand(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

	}
} // BusinessObjectModel
