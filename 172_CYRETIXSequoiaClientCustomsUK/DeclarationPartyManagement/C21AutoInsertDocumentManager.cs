/*
 * Copies document records linked to a declaration's party accounts into that declaration while it
 * is edited. ManageDeclaration stores the declaration, fetches documents for the existing
 * consignee and consignor accounts when the header row is newly added, and then subscribes to the
 * three parties' PropertyChanged events so that a change of AccountID fetches that account's
 * documents. Each fetched record becomes one new document per level it is flagged for, header and
 * item, and item-level copies are filtered by customs procedure code. PersistenceController must
 * be set before any fetch, and UnbindEvents detaches the handlers from the same party objects.
 */
#region

using System;
using System.ComponentModel;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

using FensaFen.Persistence.Rdb;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    public class C21AutoInsertDocumentManager : IC21DeclarationPartyManager
    {
        #region Constructors

        public C21AutoInsertDocumentManager(IMessageBoxService messageBoxService)
        {
            MessageBoxService = messageBoxService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Not set by the constructor; the caller must assign it before ManageDeclaration, since
        /// every document query runs through it without a null check.
        /// </summary>
        public IPersistenceController PersistenceController { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }
        #endregion

        #region Instance Variables
        /// <summary>
        /// Assigned by ManageDeclaration and read by every handler and by UnbindEvents, so
        /// ManageDeclaration must be called first.
        /// </summary>
        private C21Declaration m_Declaration;
        #endregion

        #region IC21DeclarationPartyManager Members

        /// <summary>
        /// The declaration to manage the addition of documents for
        /// </summary>
        /// <param name="declaration">C21 declaration</param>
        public void ManageDeclaration(C21Declaration declaration)
        {
            m_Declaration = declaration;
            // A header row in any state other than Added gets no initial fetch; documents are then
            // added only by later account changes.
            if (declaration.SadHeader.RowState == System.Data.DataRowState.Added) 
                GetListOfAutoInsertRecordsForExistingParties();

            // The handlers are attached to the declaration's own party properties, while the
            // initial fetch reads the parties through SadHeader.
            m_Declaration.ConsigneeParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.ConsignorParty.PropertyChanged += OnDeclarationChanged;
            m_Declaration.DeclarantParty.PropertyChanged += OnDeclarationChanged;
        }

        /// <summary>
        /// Only the consignee and consignor accounts are read here; the declarant contributes
        /// documents only when its account changes later.
        /// </summary>
        private void GetListOfAutoInsertRecordsForExistingParties()
        {
            if (!m_Declaration.SadHeader.ConsigneeParty.Account.IsBusinessObjectNull())
                GetListOfAutoInsertDocuments(m_Declaration.SadHeader.ConsigneeParty.Account,
                                             m_Declaration.DeclarationType.IsImport);

            if (!m_Declaration.SadHeader.ConsignorParty.Account.IsBusinessObjectNull())
                GetListOfAutoInsertDocuments(m_Declaration.SadHeader.ConsignorParty.Account,
                                             m_Declaration.DeclarationType.IsImport);
        }

        /// <summary>
        /// Only a change to AccountID triggers a fetch, and any other property change is ignored.
        /// The returns stop the remaining type checks once a matching party has been handled.
        /// </summary>
        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is DeclarantParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertDocuments((sender as DeclarantParty).Account,
                                                 m_Declaration.DeclarationType.IsImport);
                    return;
                }
            }

            if (sender is ConsigneeParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    GetListOfAutoInsertDocuments((sender as ConsigneeParty).Account,
                                                 m_Declaration.DeclarationType.IsImport);
                    return;
                }
            }

            if (sender is ConsignorParty)
            {
                if (e.PropertyName == Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                    GetListOfAutoInsertDocuments((sender as ConsignorParty).Account,
                                                 m_Declaration.DeclarationType.IsImport);
            }
        }

        private void GetListOfAutoInsertDocuments(Account account, bool isImport)
        {
            // An account that is a null business object adds nothing, so clearing a party's
            // account leaves the existing documents untouched.
            if (account.IsBusinessObjectNull()) return;

            RdbQuery query = CrmDocumentQueries.GetAutoInsertedDocumentsAssociatedToParty(account, isImport);
            foreach (CrmDocument crmDocument in PersistenceController.FetchEntities<CrmDocument>(query))
            {
                // The two checks are independent, so a record flagged for both header and item
                // level yields two documents.
                if (crmDocument.IsHeaderLevel)
                    AddNewDocumentFromAccount(crmDocument, C21LevelType.Header);

                if (crmDocument.IsItemLevel)
                    AddNewDocumentFromAccount(crmDocument, C21LevelType.Item);
            }
        }

        private void AddNewDocumentFromAccount(CrmDocument crmDocument, C21LevelType levelType)
        {
            // Only item-level copies are filtered by procedure code; header-level copies are
            // always attempted.
            if (levelType == C21LevelType.Item && !CanAddDocumentFromCrm(crmDocument))
                return;

            // An InvalidOperationException from this block is handled as the document limit being
            // reached: the user is alerted and this record is skipped, while the caller's loop
            // moves on to the next record.
            try
            {
                C21Document document = m_Declaration.AddNewDocument();
                document.DocumentCode = crmDocument.DocumentCode;
                document.DocumentStatus = crmDocument.DocumentStatus;
                document.Part = crmDocument.Part;
                document.Quantity = crmDocument.Quantity;
                document.Reference = crmDocument.Reference;
                document.Reason = crmDocument.Reason;
                document.Level = levelType;
            }
            catch (InvalidOperationException)
            {
                // The fixed value 139 is passed as the second format argument of the alert text.
                MessageBoxService.Alert(Properties.Resources.DocumentTypeName,
                                        string.Format(Properties.Resources.MaximumNumberOfRecordsExceededMessage,
                                                      Properties.Resources.DocumentTypeName),
                                        string.Format(Properties.Resources.MaximumNumberOfRecordsExceededText,
                                                      Properties.Resources.DocumentTypeName, 139));
            }
        }

        /// <summary>
        /// Returns true when the record has no procedure code or its trimmed code matches the
        /// declaration's code, ignoring case; for example, a null or blank CpcCode gives true, "
        /// 4000000 " matches "4000000", and any other code gives false.
        /// </summary>
        private bool CanAddDocumentFromCrm(CrmDocument crmDocument)
        {
            string cpc = crmDocument.CpcCode ?? string.Empty;
            return string.IsNullOrEmpty(cpc.Trim()) || 
                cpc.Trim().Equals(m_Declaration.CustomsProcedureCode, 
                                  StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Called when the host is closed so that events associated with the declaration header part manager can
        /// be unbound
        /// </summary>
        public void UnbindEvents()
        {
            // Detaches from the same party objects that ManageDeclaration subscribed to, so it
            // must be called on the same instance after ManageDeclaration.
            m_Declaration.ConsigneeParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.ConsignorParty.PropertyChanged -= OnDeclarationChanged;
            m_Declaration.DeclarantParty.PropertyChanged -= OnDeclarationChanged;
        }

        #endregion
    }
}
