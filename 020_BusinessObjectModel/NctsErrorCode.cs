namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

/// <summary>
/// Self-tracking entity for NctsErrorCode.
/// </summary>
[Serializable] 
public sealed class NctsErrorCode : NctsErrorCodeDataRow {

    #region Constructors

    #region Private

    /// <summary>
    /// Construct an instance of an NctsErrorCode entity.
    /// </summary>
    /// <remarks>
    /// This constructor is private.
    /// </remarks>
    private NctsErrorCode() : this((DataRowBuilder) null) { }
    #endregion Private

    #region Public
    /// <summary>
    /// Construct an instance of an NctsErrorCode entity related to the specified DataRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">The DataRowBuilder providing the schema for the entity.</param>
    public NctsErrorCode(DataRowBuilder pRowBuilder) : base(pRowBuilder ) { }
    #endregion Public

    #endregion Constructors
 
  } // NctsErrorCode
}
