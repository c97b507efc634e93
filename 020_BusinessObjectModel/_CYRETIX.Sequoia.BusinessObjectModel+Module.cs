/*
 * Defines a sealed, serializable module type over ModuleDataRow, built from a row builder.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// Module Object Model Class
  /// </summary>
  [Serializable]
  public sealed class Module : ModuleDataRow {
    /// <summary>
    /// Private parameterless constructor, chaining to the row-builder constructor with a null
    /// builder.
    /// </summary>
    private Module()
      : this(null) { }

    public Module(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
