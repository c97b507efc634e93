using FensaFen.Persistence;

using FensaFen.Util;
using System;
using System.Xml.Serialization;
using DevExpress.Data;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Concrete implementation of the <see cref="DeclaredWarehouseSite"/> entity. 
  /// </summary>
  /// <remarks>
  /// <para>
  /// This class represents a single Entity and is meant to be consumed directly by user code. 
  /// Its inheritable class - DeclaredWarehouseSiteDataRow - is fully featured but abstract.
  /// </para>
  /// </remarks>
  [Serializable]
  public sealed class DeclaredWarehouseSite : DeclaredWarehouseSiteDataRow {

	#region Constructors

	private DeclaredWarehouseSite() : this(null) { }

	public DeclaredWarehouseSite(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
	}
	#endregion

		#region Factory methods

		/// <summary>
		/// Creates a new DeclaredWarehouseSite object in the <see cref="FensaFen.Persistence.PersistenceManager" /> of the given SadHeader and links it to that header and warehouse site.
		/// </summary>
		internal static DeclaredWarehouseSite Create(SadHeader sadHeader, CustomsWarehouseSite warehouseSite) {
			var newEntity = Create<DeclaredWarehouseSite>(sadHeader.PersistenceManager);
			newEntity.SadHeader = sadHeader;
			newEntity.CustomsWarehouseSite = warehouseSite;
			return newEntity;
		}

    #endregion

  }
}
