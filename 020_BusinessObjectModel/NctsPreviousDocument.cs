using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using FensaFen.Util;
using FensaFen.Persistence;

using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// The entity class representing the 'NctsPreviousDocument' table.
	/// </summary>
	[Serializable]
	public sealed class NctsPreviousDocument : NctsPreviousDocumentDataRow {
		/// <summary>
		/// Initializes a new instance of the <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPreviousDocument'/> class.
		/// </summary>
		private NctsPreviousDocument() : this(null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref='T:CYRETIX.Sequoia.BusinessObjectModel.NctsPreviousDocument'/> class.
		/// </summary>
		/// <param name="pRowBuilder">The row builder.</param>
		public NctsPreviousDocument(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

		internal static NctsPreviousDocument Create(NctsDeclarationItem nctsDeclarationItem) {
			var previousDocument = Create<NctsPreviousDocument>(nctsDeclarationItem.PersistenceManager);
			
			previousDocument.NctsDeclarationItem = nctsDeclarationItem;

			return previousDocument;
		}
	}
}
