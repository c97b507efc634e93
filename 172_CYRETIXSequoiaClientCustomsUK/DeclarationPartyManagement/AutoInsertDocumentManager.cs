/*
 * Copies CRM documents linked to a declaration's party accounts into the declaration whenever a
 * party's account is set or an item is added. ManageDeclaration stores the declaration and, unless
 * its type equals DeclarationType.FSD, hooks the item list and the declarant, consignee and
 * consignor PropertyChanged events; UnbindEvents removes those hooks. On an account change,
 * header-level documents go onto the header and item-level ones onto every item whose procedure
 * code fits. A newly added item instead receives the item-level documents of all three accounts.
 * InvalidOperationException from adding is caught and shown in a message box, not propagated.
 */
using System;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    public class AutoInsertDocumentManager : IDeclarationPartyManager
    {
        /// <summary>
        /// Set by ManageDeclaration and read by every handler, PartyChanged and UnbindEvents, so
        /// ManageDeclaration has to be called before any of them.
        /// </summary>
        private Declaration m_Declaration;

        protected IMessageBoxService MessageBoxService { get; set; }
        /// <summary>
        /// The constructor does not set this, yet every fetch goes through it, so it must be
        /// assigned before any event or PartyChanged call reaches a query.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        public AutoInsertDocumentManager(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        #region IDeclarationPartyManager Members
        public void ManageDeclaration(Declaration declaration)
        {
            // Stored before the type check, so PartyChanged and UnbindEvents still have a
            // declaration to read when no events were hooked.
            this.m_Declaration = declaration;
            if (m_Declaration.DeclarationType == DeclarationType.FSD(m_Declaration.PersistenceManager)) 
            {
                return;
            }

            // The handlers attach to the list and party instances present now; UnbindEvents
            // detaches by reading the same properties again, so both calls must see the same
            // objects.
            m_Declaration.SadHeader.DeclarationItems.ListChanged += OnDeclarationItemsListChanged;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged += OnDeclarationChanged; 
        }

        private void OnDeclarationItemsListChanged(object sender, ListChangedEventArgs e)
        {
            if (m_Declaration.DeclarationType == DeclarationType.FSD(m_Declaration.PersistenceManager))
            {
                return;
            }

            // Only additions are handled, and an ItemAdded whose NewIndex equals OldIndex is
            // ignored too; deletions, moves and resets all return here.
            if ((e.ListChangedType != ListChangedType.ItemAdded) || e.NewIndex == e.OldIndex)
            {
                return;
            }

            // Runs one query per party account, so one added item can cost three fetches; a null
            // account is skipped inside the call, and documents from every account land on the
            // same new item.
            UpdateNewItemWithAutoInsertedDocuments(m_Declaration, m_Declaration.SadHeader.DeclarantParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
            UpdateNewItemWithAutoInsertedDocuments(m_Declaration, m_Declaration.SadHeader.ConsigneeParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
            UpdateNewItemWithAutoInsertedDocuments(m_Declaration, m_Declaration.SadHeader.ConsignorParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
        }

        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of AccountID starts a fetch; other party property changes are ignored,
            // and the type checks pick which party's Account to read.
            if (sender is DeclarantParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertDocuments((sender as DeclarantParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            }
            else if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertDocuments((sender as ConsigneeParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            }
            else if (sender is ConsignorParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertDocuments((sender as ConsignorParty).Account, m_Declaration.DeclarationType.IsImport);
                }
            } 
        }

        private void GetListOfAutoInsertDocuments(Account account, bool isImport)
        {
            // A cleared account means there is nothing to insert.
            if (BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return;
            }
            
            FetchAndUpdateEntities(account, isImport);
        }

        private void FetchAndUpdateEntities(Account account, bool isImport)
        {
            // The import flag goes into the query filter together with the account.
            var documentFilterRdbQuery = CrmDocumentQueries.GetAutoInsertedDocumentsAssociatedToParty(account, isImport);
            var crmDocuments = PersistenceController.FetchEntities<CrmDocument>(documentFilterRdbQuery);
            foreach (var crmDocument in crmDocuments)
            {
                // The two checks are independent, not else-if, so a document flagged both
                // header-level and item-level is added to the header and to every eligible item.
                if (crmDocument.IsHeaderLevel)
                {
                    AddNewDocumentToHeaderFromAccount(crmDocument);
                }

                if (crmDocument.IsItemLevel)
                {
                    AddNewDocumentToItemsFromAccount(crmDocument);
                }
            }
        }

        private void UpdateNewItemWithAutoInsertedDocuments(Declaration declaration, Account account, bool isImport, int index)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(account))
            {
                return;
            }

            var documentFilterRdbQuery = CrmDocumentQueries.GetAutoInsertedDocumentsAssociatedToParty(account, isImport);
            var crmDocuments = PersistenceController.FetchEntities<CrmDocument>(documentFilterRdbQuery);
            foreach (var crmDocument in crmDocuments)
            {
                if (crmDocument.IsItemLevel)
                {
                    // The try sits inside the loop, so a failure on one document shows an alert
                    // and the loop carries on with the next document.
                    try
                    {
                        var declarationItem = declaration.SadHeader.DeclarationItems[index];
                        // Item-level documents that carry a CPC are copied only onto items whose
                        // procedure code matches it.
                        if (!CanAddDocumentFromCrm(crmDocument, declarationItem))
                        {
                            continue;
                        }

                        var newDocument = declarationItem.AddNewDocument();
                        UpdateNewDocument(crmDocument, newDocument);
                    }
                    catch (InvalidOperationException)
                    {
                        // The failure is reported rather than rethrown, so the list change that
                        // triggered it completes normally; 99 is passed as the second argument to
                        // the text format.
                        MessageBoxService.Alert(
                            Resources.DocumentTypeName,
                            string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                            string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 99));
                    }
                }
            }
        }

        /// <summary>
        /// Copies six fields from the CRM entry onto a document already created by AddNewDocument;
        /// the CPC itself is not copied.
        /// </summary>
        private static void UpdateNewDocument(CrmDocument crmDocument, Document newDocument)
        {
            newDocument.DocumentCode = crmDocument.DocumentCode;
            newDocument.DocumentStatus = crmDocument.DocumentStatus;
            newDocument.Part = crmDocument.Part;
            newDocument.Quantity = crmDocument.Quantity;
            newDocument.Reference = crmDocument.Reference;
            newDocument.Reason = crmDocument.Reason;
        }

        private void AddNewDocumentToHeaderFromAccount(CrmDocument crmDocument)
        {
            try
            {
                var newDocument = m_Declaration.SadHeader.AddNewDocument();
                UpdateNewDocument(crmDocument, newDocument);
            }
            catch (InvalidOperationException)
            {
                // Same alert as the item paths, but with 40 as the figure passed into the text.
                MessageBoxService.Alert(
                    Resources.DocumentTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 40));
            }
        }

        private void AddNewDocumentToItemsFromAccount(CrmDocument crmDocument)
        {
            // Here the try wraps the whole loop, so the first failure stops this document from
            // reaching the remaining items.
            try
            {
                foreach (var declarationItem in m_Declaration.SadHeader.DeclarationItems)
                {
                    if (CanAddDocumentFromCrm(crmDocument, declarationItem))
                    {
                        var newDocument = declarationItem.AddNewDocument();
                        UpdateNewDocument(crmDocument, newDocument);
                    }
                }
            }
            catch (InvalidOperationException)
            {
                MessageBoxService.Alert(
                    Resources.DocumentTypeName,
                    string.Format(Resources.MaximumNumberOfRecordsExceededMessage, Resources.DocumentTypeName),
                    string.Format(Resources.MaximumNumberOfRecordsExceededText, Resources.DocumentTypeName, 99));
            }
        }

        private bool CanAddDocumentFromCrm(CrmDocument crmDocument, DeclarationItem declarationItem)
        {
            var crmCpc = crmDocument.CpcCode ?? string.Empty;
            // A null or blank CPC matches every item; otherwise the trimmed CPC is compared with
            // the item's code, ignoring case in the current culture. Example: " 4000 " matches
            // "4000" but not "4000 ", since only the CRM side is trimmed.
            return string.IsNullOrEmpty(crmCpc.Trim()) || (crmCpc.Trim().Equals(declarationItem.CustomsProcedureCode, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// Lets a caller push an account directly, bypassing the AccountID event path; it has no
        /// null-account check of its own and goes straight to fetching and inserting.
        /// </summary>
        public void PartyChanged(Account account)
        {
            if (m_Declaration.DeclarationType == DeclarationType.FSD(m_Declaration.PersistenceManager))
            {
                return;
            }

            FetchAndUpdateEntities(account, m_Declaration.DeclarationType.IsImport);
        }

        /// <summary>
        /// For an FSD declaration nothing was attached, and removing a handler that was never added
        /// has no effect.
        /// </summary>
        public void UnbindEvents()
        {
            m_Declaration.SadHeader.DeclarationItems.ListChanged -= OnDeclarationItemsListChanged;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
        }

        #endregion


    }
}
