namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor {
  using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

  /// <summary>
  /// The CRM job costing terms of payment view object.
  /// </summary>
  public class CrmJobCostingTermsOfPaymentViewObject {
    /// <summary>
    /// Gets or sets the wrapped entity.
    /// </summary>
    public ITermsOfPayment WrappedEntity { get; set; }

    /// <summary>
    /// Gets the formatted payment term description.
    /// </summary>
    public string FormattedDescription {
      get {
        return (WrappedEntity == null) ? string.Empty : string.Format("{0} - {1}", WrappedEntity.PaymentTerm, WrappedEntity.Description);
      }
    }

    /// <summary>
    /// Gets the payment term
    /// </summary>
    public string PaymentTerm {
      get {
        return WrappedEntity?.PaymentTerm;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CrmJobCostingTermsOfPaymentViewObject"/> class.
    /// </summary>
    public CrmJobCostingTermsOfPaymentViewObject() {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CrmJobCostingTermsOfPaymentViewObject"/> class.
    /// </summary>
    /// <param name="termsOfPayment">
    /// The terms of payment.
    /// </param>
    public CrmJobCostingTermsOfPaymentViewObject(ITermsOfPayment termsOfPayment) {
      WrappedEntity = termsOfPayment;
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    public override string ToString() {
      return (WrappedEntity == null) ? string.Empty : WrappedEntity.PaymentTerm;
    }
  }
}
