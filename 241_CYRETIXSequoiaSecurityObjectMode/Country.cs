using System;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// This is the strongly typed implementation of the <see cref="CountryDataRow"/> class.
  /// </summary>
  [Serializable]
  public sealed class Country : CountryDataRow {
    private Country() : this(null) { }

    /// <summary>
    /// Standard constructor required by FensaFen.
    /// </summary>
    public Country(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    ///<summary>
    /// Use this method to compare the entity to another entity.
    ///</summary>
    public override int CompareTo(object pObject) {
      var that = pObject as Country;

      if (that == null)
        throw new ArgumentException(string.Format("Comparison failed because object to compare to is not of type {0}", GetType()));
      if (Equals(that))
        return 0;

      var order = this.CountryName.CompareTo(that.CountryName);
      if (order == 0)
        order = 1;

      return order;
    }

  }
}
