/*
 * Sealed entity that adds only constructors to its data row base; the private parameterless one
 * chains to the public one with a null row builder.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  [Serializable]
  public sealed class ItemAmendmentTaxlineResponse : ItemAmendmentTaxlineResponseDataRow {
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    private ItemAmendmentTaxlineResponse()
      : this(null) {}

    public ItemAmendmentTaxlineResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}
