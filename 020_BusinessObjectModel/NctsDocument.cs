namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

/// <summary>
/// Self-tracking entity for NctsDocument.
/// </summary>
[Serializable] 
public sealed class NctsDocument : NctsDocumentDataRow {

    #region Constructors

    #region Private

    /// <summary>
    /// Construct an instance of an NctsDocument entity.
    /// </summary>
    /// <remarks>
    /// This constructor is private.
    /// </remarks>
    private NctsDocument() : this((DataRowBuilder) null) { }
    #endregion Private

    #region Public
    /// <summary>
    /// Construct an instance of an NctsDocument entity related to the specified DataRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder providing the schema for the entity.</param>
    public NctsDocument(DataRowBuilder pRowBuilder) : base(pRowBuilder ) { }
    #endregion Public

    #endregion Constructors
 
    #region Static Create Methods

    #region internal
    internal static NctsDocument Create(NctsDeclarationItem nctsDeclarationItem) {
      var entity = Create<NctsDocument>(nctsDeclarationItem.PersistenceManager);
      entity.NctsDeclarationItem = nctsDeclarationItem;
      return entity;
    }
    #endregion internal

    #endregion Static Create Methods
  } // NctsDocument
}
