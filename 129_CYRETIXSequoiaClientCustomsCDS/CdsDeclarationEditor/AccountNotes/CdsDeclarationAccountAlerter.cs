/*
 * Raises CRM account-note alerts for the parties of a customs declaration being edited. Manage
 * must be called first. It records the declaration view object, gathers the seven header parties
 * and the four parties of the currently selected item, and listens for property changes on them
 * and for changes of the selected item. On load it publishes one alert covering every linked
 * account across the header and all items. After that, each party that gains an account id
 * publishes an alert for that account alone. TearDown detaches the handlers again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AccountNotes
{
    public class CdsDeclarationAccountAlerter : ICdsDeclarationAccountAlerter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Set by Manage and null until then, which is how TearDown and
        /// UnbindToPartyPropertyChanged tell that nothing was bound.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Party view objects whose PropertyChanged is subscribed. The header list is filled once
        /// by Manage, while the current-item list is rebuilt whenever the selected item changes, so
        /// handlers are removed from exactly the objects they were added to.
        /// </summary>
        private readonly IList<CdsDeclarationPartyViewObject> m_HeaderParties = new List<CdsDeclarationPartyViewObject>();
        private readonly IList<CdsDeclarationPartyViewObject> m_CurrentItemParties = new List<CdsDeclarationPartyViewObject>();

        public CdsDeclarationAccountAlerter(IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
        }

        public void Manage(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;

            SetupHeaderParties();
            SetupCurrentItemParties();

            foreach (var party in m_HeaderParties)
            {
                party.PropertyChanged += OnViewObjectPropertyChanged;
            }

            foreach (var party in m_CurrentItemParties)
            {
                party.PropertyChanged += OnViewObjectPropertyChanged;
            }

            // Switching the selected item swaps which item parties are watched; see
            // OnCurrentItemChanged.
            cdsDeclarationViewObject.DeclarationItemsBindingSource.CurrentChanged += OnCurrentItemChanged;
            // The on-load alert covers every item in the declaration, not only the selected one.
            ShowAccountNotesForPartiesOnLoad();
        }


        public void TearDown()
        {
            // A TearDown without a prior Manage has nothing to detach.
            if (m_ViewObject == null)
            {
                return;
            }

            UnbindToPartyPropertyChanged();
        }

        /// <summary>
        /// Alerts are not shown here; they are published on the aggregator's ShowCrmAlertsEvent for
        /// whatever subscribes to it.
        /// </summary>
        private void ShowCrmAlertEventHandler(CrmAlertInformation crmAlertInformation)
        {
            m_EventAggregator.GetEvent<ShowCrmAlertsEvent>().Publish(crmAlertInformation);
        }

        /// <summary>
        /// These reads go straight to the view object's party properties, and the loop in Manage
        /// then subscribes to each entry, so none of them may be null.
        /// </summary>
        private void SetupHeaderParties()
        {
            m_HeaderParties.Add(m_ViewObject.Exporter);
            m_HeaderParties.Add(m_ViewObject.Importer);
            m_HeaderParties.Add(m_ViewObject.Consignee);
            m_HeaderParties.Add(m_ViewObject.Representative);
            m_HeaderParties.Add(m_ViewObject.Seller);
            m_HeaderParties.Add(m_ViewObject.Buyer);
            m_HeaderParties.Add(m_ViewObject.Declarant);
        }

        // Show all SequoiaAccountNotes for associated parties
        private void ShowAccountNotesForPartiesOnLoad()
        {
            // Header and item account ids are merged into one list that can repeat an account. For
            // example, an exporter and an item seller both linked to account G give [G, G], and
            // Distinct below reduces that to a single identifier.
            var relatedHeaderParties = GetHeaderParties();
            relatedHeaderParties.AddRange(GetItemsParties());

            // With no linked account anywhere, nothing is published.
            if (!relatedHeaderParties.Any())
            {
                return;
            }

            // AlertType comes from the declaration's internal type, not from any party, so all
            // identifiers share one type.
            ShowCrmAlertEventHandler(new CrmAlertInformation()
                                         {
                                             PartyIdentifiers = relatedHeaderParties.Distinct().Select(x =>
                                                     m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(x)).ToList(),
                                             AlertType = SetAlertType(m_ViewObject)
                                         });
        }

        // NOTE: For each item (save for the header) in the item list, retrieve the parties account ids.  
        private List<Guid> GetItemsParties()
        {
            var partyGuids = new List<Guid>();

            // Walks every entry in Items regardless of the binding source's current row. Only
            // exporter, consignee, seller and buyer exist at item level, and parties without an
            // account id are skipped.
            foreach (var item in m_ViewObject.Items)
            {
                if (item.Exporter.AssociatedAccountId.HasValue)
                {
                    partyGuids.Add(item.Exporter.AssociatedAccountId.Value);
                }

                if (item.Consignee.AssociatedAccountId.HasValue)
                {
                    partyGuids.Add(item.Consignee.AssociatedAccountId.Value);
                }

                if (item.Seller.AssociatedAccountId.HasValue)
                {
                    partyGuids.Add(item.Seller.AssociatedAccountId.Value);
                }

                if (item.Buyer.AssociatedAccountId.HasValue)
                {
                    partyGuids.Add(item.Buyer.AssociatedAccountId.Value);
                }
            }

            return partyGuids;
        }

        // NOTE: Only return parties that have an account id associated i.e. they are in the system
        private List<Guid> GetHeaderParties()
        {
            // Duplicates are kept here; ShowAccountNotesForPartiesOnLoad removes them with
            // Distinct.
            var partyGuids = new List<Guid>();

            if (m_ViewObject.Exporter.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Exporter.AssociatedAccountId.Value);
            }

            if (m_ViewObject.Importer.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Importer.AssociatedAccountId.Value);
            }

            if (m_ViewObject.Consignee.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Consignee.AssociatedAccountId.Value);
            }

            if (m_ViewObject.Representative.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Representative.AssociatedAccountId.Value);
            }


            if (m_ViewObject.Seller.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Seller.AssociatedAccountId.Value);
            }

            if (m_ViewObject.Buyer.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Buyer.AssociatedAccountId.Value);
            }

            if (m_ViewObject.Declarant.AssociatedAccountId.HasValue)
            {
                partyGuids.Add(m_ViewObject.Declarant.AssociatedAccountId.Value);
            }

            return partyGuids;
        }

        private void UnbindToPartyPropertyChanged()
        {
            if (m_ViewObject == null)
            {
                return;
            }

            // Detaches with the same handler methods Manage attached, so each -= matches an
            // earlier +=.
            m_ViewObject.DeclarationItemsBindingSource.CurrentChanged -= OnCurrentItemChanged;
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            foreach (var party in m_HeaderParties)
            {
                party.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            foreach (var party in m_CurrentItemParties)
            {
                party.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }

        private void OnCurrentItemChanged(object sender, EventArgs e)
        {
            // Handlers come off the previous item's parties first, so edits to an item that is no
            // longer selected raise no alerts and reselecting an item does not attach a second
            // handler.
            foreach (var party in m_CurrentItemParties)
            {
                party.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            // Clear must come before SetupCurrentItemParties, which only appends.
            m_CurrentItemParties.Clear();
            SetupCurrentItemParties();

            foreach (var party in m_CurrentItemParties)
            {
                party.PropertyChanged += OnViewObjectPropertyChanged;
            }
        }


        private void SetupCurrentItemParties()
        {
            // Current is null when the binding source is empty, and the as-cast also gives null
            // for an object that is not an item; either way no item parties are watched.
            var item = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;
            if (item == null)
            {
                return;
            }

            m_CurrentItemParties.Add(item.Exporter);
            m_CurrentItemParties.Add(item.Consignee);
            m_CurrentItemParties.Add(item.Seller);
            m_CurrentItemParties.Add(item.Buyer);


        }

        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change of the linked account matters; any other property edit on a party is
            // ignored.
            if (e.PropertyName != "AssociatedAccountId")
            {
                return;
            }

            var party = sender as CdsDeclarationPartyViewObject;
            if (party == null)
            {
                return;
            }

            // Clearing the account, i.e. setting it to null, publishes nothing.
            if (!party.AssociatedAccountId.HasValue)
            {
                return;
            }

            // Unlike the on-load alert, this one carries only the single account that changed.
            ShowCrmAlertEventHandler(new CrmAlertInformation()
                                         {
                                             PartyIdentifiers = new List<IEntityIdentifier>()
                                                                    {
                                                                        m_DomainEntitiesProvider.MakeEntityIdentifier
                                                                        <IAccount>(party.AssociatedAccountId.Value)
                                                                    },
                                             AlertType = SetAlertType(m_ViewObject)
                                         });
        }

        private string SetAlertType(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            // Every internal type id that IsDeclarationImportType rejects maps to
            // EXPORTDECLARATION.
            return cdsDeclarationViewObject.InternalDeclarationType.Id.IsDeclarationImportType() ? "IMPORTDECLARATION" : "EXPORTDECLARATION";
        }

    }
}
