/*
 * Apportions the declaration's total net mass across its items by price share whenever an item's
 * committed price changes. Manage attaches one handler to the declaration's PropertyChanged, but
 * skips declarations whose internal type Id equals a fixed Guid. TearDown detaches the handler
 * from the last managed declaration. The handler writes an item's NetMass only when the resulting
 * sum still fits the declared total.
 */
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsNetMassCalculationManager : INetMassCalculationManager
    {
        private readonly IMessageBoxService m_MessageBoxService;
        private CdsDeclarationViewObject m_ViewObject;

        public CdsNetMassCalculationManager(IMessageBoxService messageBoxService)
        {
            m_MessageBoxService = messageBoxService;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
                return;

            m_ViewObject = viewObject;

            // Removing the handler before adding it stops a repeated Manage call on the same
            // object from running the handler twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        public void TearDown()
        {
            if (m_ViewObject == null)
                return;

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(CdsDeclarationItemViewObject.ItemPriceCommittedValue))
                return;
            
            // Without both totals, or with a zero invoice total, no share can be worked out and
            // the item keeps its NetMass. The zero check prevents a division by zero below.
            if (!m_ViewObject.TotalNetMass.HasValue || !m_ViewObject.InvoiceTotal.HasValue) return;

            if (m_ViewObject.InvoiceTotal.Value == decimal.Zero) return;

            // The handler is hooked to the declaration but reads the item from sender, so the cast
            // requires item events to arrive with the item as sender.
            var currentItem = (CdsDeclarationItemViewObject)sender;

            if (!currentItem.ItemPrice.HasValue) return;

            var itemPrice = currentItem.ItemPrice.Value;
            var invoiceTotal = m_ViewObject.InvoiceTotal.Value;

            var itemPriceAsPercentageOfInvoiceTotal = itemPrice / invoiceTotal;
            // Example: total net mass 100, invoice total 400 and item price 50 give a share of
            // 0.125 and a net mass of 12.500, rounded to three places away from zero.
            var currentItemNetMass = Math.Round(m_ViewObject.TotalNetMass.Value * itemPriceAsPercentageOfInvoiceTotal, 3, MidpointRounding.AwayFromZero);

            // Example: if the items sum to 95 and this item held 5, the new sum is 95 - 5 + 12.5 =
            // 102.5. That exceeds 100.005, so an alert is shown and NetMass is left unchanged. The
            // 0.005 margin lets sums slightly above the declared value through.
            var totalNetMass = m_ViewObject.Items.Where(x => x.NetMass.HasValue).Sum(x => x.NetMass.Value) - (currentItem.NetMass ?? 0) + currentItemNetMass;

            // ReSharper disable once PossibleInvalidOperationException
            if (totalNetMass > m_ViewObject.TotalNetMass.Value + (decimal)0.005)
            {
                AlertUnableToApportionNetMass();
                return;
            }

            currentItem.NetMass = currentItemNetMass;
        }

        private void AlertUnableToApportionNetMass()
        {
            m_MessageBoxService.Alert(
                Resources.CdsNetMassCalculationManagerUnableToApportionNetMassCaption,
                Resources.CdsNetMassCalculationManagerUnableToApportionNetMassMessage,
                Resources.CdsNetMassCalculationManagerUnableToApportionNetMassDetail);
        }
    }
}
