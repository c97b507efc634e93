using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The entity class representing the 'NctsPartyType' table.
	/// </summary>
	[Serializable]
	public sealed class NctsPartyType : NctsPartyTypeDataRow {
		/// <summary>
		/// Initializes a new instance of the <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> class.
		/// </summary>
		private NctsPartyType() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPartyType'/> class.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		public NctsPartyType(DataRowBuilder pRowBuilder) : base(pRowBuilder){}
	}
}
