namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor {
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  /// The CRM job costing vat code view object.
  /// </summary>
  public class CrmJobCostingVatCodeViewObject {
    /// <summary>
    /// Gets or sets the wrapped entity.
    /// </summary>
    public IJobCostingVatCodeLookup WrappedEntity { get; set; }

    /// <summary>
    /// Gets the formatted VAT code.
    /// </summary>
    public string FormattedVatCode {
      get {
        return (WrappedEntity == null) ? string.Empty : string.Format("{0} - {1}", WrappedEntity.Code, WrappedEntity.Description);
      }
    }

    /// <summary>
    /// Gets the VAT code
    /// </summary>
    public string Code {
      get {
        return WrappedEntity?.Code;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CrmJobCostingVatCodeViewObject"/> class.
    /// </summary>
    public CrmJobCostingVatCodeViewObject() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CrmJobCostingVatCodeViewObject"/> class.
    /// </summary>
    /// <param name="vatCode">
    /// The VAT code.
    /// </param>
    public CrmJobCostingVatCodeViewObject(IJobCostingVatCodeLookup vatCode) {
      WrappedEntity = vatCode;
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString() {
      return (WrappedEntity == null) ? string.Empty : WrappedEntity.Code;
    }
  }
}
