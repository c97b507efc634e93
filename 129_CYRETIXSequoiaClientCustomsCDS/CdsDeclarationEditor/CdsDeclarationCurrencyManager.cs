/*
 * Keeps every item's price currency equal to the declaration's invoice currency by listening for
 * PropertyChanged on one view object. Manage attaches the handler, the handler copies
 * InvoiceCurrency onto each item in Items, and TearDown detaches it.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationCurrencyManager : ICdsDeclarationCurrencyManager
    {
        /// <summary>
        /// The most recently managed view object, read by both the handler and TearDown.
        /// </summary>
        private CdsDeclarationViewObject m_CdsDeclarationViewObject;

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
            {
                return;
            }
            m_CdsDeclarationViewObject = viewObject;
            // Removing before adding means calling Manage twice on the same object still leaves
            // one subscription, so each currency change is copied once rather than twice.
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Other property changes are ignored, so items added later keep their own currency
            // until InvoiceCurrency changes again.
            if (args.PropertyName != "InvoiceCurrency")
            {
                return;
            }
            foreach (var itemViewObject in m_CdsDeclarationViewObject.Items)
            {
                itemViewObject.ItemPriceCurrency = m_CdsDeclarationViewObject.InvoiceCurrency;
            }
        }

        public void TearDown()
        {
            // A TearDown call made before any successful Manage call does nothing.
            if (m_CdsDeclarationViewObject == null)
            {
                return;
            }
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
        }
    }
}
