/*
 * Declares the badge-type functions row class; it adds only constructors to its base row.
 */
using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {

  /// <summary>
  /// Description: Functions associated with a badge type.
  /// </summary>
  [System.Serializable]
  public sealed class BadgeTypeFunctions : BadgeTypeFunctionsDataRow {

    /// <summary>
    /// Private; forwards a null row builder to the public constructor.
    /// </summary>
    private BadgeTypeFunctions() : this(null) {
    }

    public BadgeTypeFunctions(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  }
}
