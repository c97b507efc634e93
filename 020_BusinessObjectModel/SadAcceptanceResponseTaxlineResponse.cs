/*
 * Sealed concrete row type whose columns and relations all come from
 * SadAcceptanceResponseTaxlineResponseDataRow; the data table builds it from a DataRowBuilder.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  [System.Serializable()]
  public sealed class SadAcceptanceResponseTaxlineResponse : SadAcceptanceResponseTaxlineResponseDataRow {

    // Hide constructor.
    private SadAcceptanceResponseTaxlineResponse() : this(null) { }

    public SadAcceptanceResponseTaxlineResponse(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

  }
}
