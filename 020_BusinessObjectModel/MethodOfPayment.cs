using System;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// MethodOfPayment provides an implementation of <see cref="MethodOfPaymentDataRow"/> specific for managing 
  /// MethodOfPayment instances.
  /// </summary>
  /// <remarks>
  /// You may construct instances of this class directly but typically do so through the 
  /// methods available on the EntityManager instance.
  /// </remarks>
  [System.Serializable()]
  public sealed class MethodOfPayment : MethodOfPaymentDataRow {
    #region Private Constructors ///////////

    private MethodOfPayment() : this(null) { } // Not usable.

    #endregion
    /// <summary>
    /// Constructs a DataRow instance.
    /// </summary>
    public MethodOfPayment(System.Data.DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    /// <summary>
    /// Returns a string reprentation of the MethodOfPayment instance.
    /// </summary>
    /// <returns>The code and name, or an empty string if either is missing.</returns>
    public override string ToString() {
      if (string.IsNullOrEmpty(this.Code) || string.IsNullOrEmpty(this.Name)) {
        return string.Empty;
      }
      return string.Format("{0} - {1}", this.Code, this.Name);
    }

  }
}
