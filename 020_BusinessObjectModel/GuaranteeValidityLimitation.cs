/*
 * Concrete row type for a guarantee validity limitation, adding a factory that creates the row
 * through the reference's persistence manager and attaches it to that reference.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #region GuaranteeValidityLimitation
  [Serializable()]
  public sealed class GuaranteeValidityLimitation : GuaranteeValidityLimitationDataRow {
    #region Factory

    private GuaranteeValidityLimitation() : this(null) {}

    public GuaranteeValidityLimitation(DataRowBuilder pRowBuilder) : 
      base(pRowBuilder) {}

    internal static GuaranteeValidityLimitation Create(GuaranteeReference guaranteeReference) {
   
      var guaranteeValidityLimitation = Create<GuaranteeValidityLimitation>(guaranteeReference.PersistenceManager);
      // Through the setter, the parent's ID is copied into this row's foreign-key column.
      guaranteeValidityLimitation.GuaranteeReference = guaranteeReference;
      return guaranteeValidityLimitation;
    }
    #endregion
  }
  #endregion
}
