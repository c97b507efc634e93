/*
 * Pairs an ITermsOfPayment with its PaymentTerm text so a list can show the text, while the sales
 * invoice view reaches the wrapped terms' Id through it.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceEditor
{
    using Common.Domain.Entities.JobCosting;
    using System.ComponentModel;

    /// <summary>
    /// Wrapper class to make it easier to databind from the UI
    /// </summary>
    public class TermsOfPaymentViewObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ITermsOfPayment WrappedTermsOrPayment { get; set; }

        public string PaymentTerm { get; set; }

        public TermsOfPaymentViewObject(ITermsOfPayment termsOfPaymentToWrap)
        {
            WrappedTermsOrPayment = termsOfPaymentToWrap;
            // The text is taken once here, so later changes to the wrapped terms' PaymentTerm are
            // not reflected.
            PaymentTerm = termsOfPaymentToWrap.PaymentTerm;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
