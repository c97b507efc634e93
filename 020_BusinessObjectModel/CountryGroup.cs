/*
 * Persisted country-group row built from a DataRowBuilder; its text form is CountryGroupName, or
 * the base row's text when that name is null.
 */
using FensaFen.Persistence;
using System;
using System.Data;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a CountryGroup.
  /// </summary>
  [Serializable]
  public sealed class CountryGroup : CountryGroupDataRow {
    private CountryGroup() : this(null) { }

    public CountryGroup(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    public override string ToString() {
      return CountryGroupName ?? base.ToString();
    }
  }
}
