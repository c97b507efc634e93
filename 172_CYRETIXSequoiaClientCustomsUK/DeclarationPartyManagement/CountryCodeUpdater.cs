/*
 * Copies the auto-insert AI statements held against a party's CRM account onto a declaration's
 * header and items. ManageDeclaration stores the declaration and, unless it is FSD, subscribes to
 * its item list and to the declarant, consignee and consignor parties. When a party's AccountID
 * changes, or PartyChanged is called, that account's statements are fetched through
 * PersistenceController and added to the header and to each matching item. When an item is added,
 * only the item-level statements of all three parties are added, and only to that new item. Item
 * statements are filtered by customs procedure code, and a failed add is reported through the
 * message box service.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement
{
    using System.Linq;
    using System.ComponentModel;
    using BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Interface.Services;

    public class AutoInsertAiStatementManager : IDeclarationPartyManager
    {
        #region Private fields
        /// <summary>
        /// Set by ManageDeclaration; every handler, PartyChanged and UnbindEvents read it, so
        /// ManageDeclaration must run before any of them.
        /// </summary>
        private Declaration m_Declaration;
        #endregion Private fields

        #region Constructors

        /// <summary>
        /// PersistenceController is not assigned here and must be set before any handler or
        /// PartyChanged triggers a fetch.
        /// </summary>
        public AutoInsertAiStatementManager(IMessageBoxService messageBoxService)
        {
            this.MessageBoxService = messageBoxService;
        }

        #endregion

        #region Public Methods
        public void ManageDeclaration(Declaration declaration)
        {
            // Stored before the FSD check, so PartyChanged and UnbindEvents still have a
            // declaration when no handlers were attached.
            m_Declaration = declaration;

            // For FSD declarations nothing is subscribed, so no statements are ever auto-inserted
            // through the events.
            if (declaration.DeclarationType == DeclarationType.FSD(declaration.PersistenceManager))
            {
                return;
            }

            declaration.SadHeader.DeclarationItems.ListChanged += this.OnDeclarationItemsListChanged;
            declaration.SadHeader.ConsigneeParty.PropertyChanged += this.OnDeclarationChanged;
            declaration.SadHeader.ConsignorParty.PropertyChanged += this.OnDeclarationChanged;
            declaration.SadHeader.DeclarantParty.PropertyChanged += this.OnDeclarationChanged;
        }

        /// <summary>
        /// Ons the declaration items list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeclarationItemsListChanged(object sender, ListChangedEventArgs e)
        {
            // Only additions are handled, and an add whose NewIndex equals OldIndex is ignored;
            // removals and edits never insert statements.
            if (e.ListChangedType != ListChangedType.ItemAdded || e.NewIndex == e.OldIndex)
            {
                return;
            }

            // Each of the three accounts is queried on its own, in order declarant, consignee,
            // consignor, and each skips itself if its account is null.
            this.UpdateNewItemWithAutoInsertedAiStatements(m_Declaration, m_Declaration.SadHeader.DeclarantParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
            this.UpdateNewItemWithAutoInsertedAiStatements(m_Declaration, m_Declaration.SadHeader.ConsigneeParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
            this.UpdateNewItemWithAutoInsertedAiStatements(m_Declaration, m_Declaration.SadHeader.ConsignorParty.Account, m_Declaration.DeclarationType.IsImport, e.NewIndex);
        }

        /// <summary>
        /// Ons the declaration changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnDeclarationChanged(object sender, PropertyChangedEventArgs e)
        {
            // check declarant state
            if (sender is DeclarantParty)
            {
                // Only an AccountID change counts; the property name is compared with the member
                // name taken from the expression, so other property changes on the party fall
                // through.
                if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<DeclarantParty>(x => x.AccountID))
                {
                    this.GetListOfAutoInsertAiStatements((sender as DeclarantParty).Account, m_Declaration.DeclarationType.IsImport);
                    return;
                }
            }

            // check consignee state
            if (sender is ConsigneeParty)
            {
                if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<ConsigneeParty>(x => x.AccountID))
                {
                    this.GetListOfAutoInsertAiStatements((sender as ConsigneeParty).Account, m_Declaration.DeclarationType.IsImport);
                    return;
                }
            }

            // check consignor state
            if (sender is ConsignorParty)
            {
                if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<ConsignorParty>(x => x.AccountID))
                {
                    this.GetListOfAutoInsertAiStatements((sender as ConsignorParty).Account, m_Declaration.DeclarationType.IsImport);
                    return;
                }
            }
        }

        /// <summary>
        /// Gets a list of automatic AI statements.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="isImport">if set to <c>true</c> [is import].</param>
        private void GetListOfAutoInsertAiStatements(Account account, bool isImport)
        {
            // check for null state before fetching from database
            if (account.IsBusinessObjectNull())
            {
                return;
            }

            // Reached only for a non-null account, which keeps a null party out of the query.
            this.FetchAndUpdateAiStatements(account, isImport);
        }

        /// <summary>
        /// Fetches and updates the AI statements.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <param name="isImport">if set to <c>true</c> [is import].</param>
        private void FetchAndUpdateAiStatements(Account account, bool isImport)
        {
            var autoInsertedAiStatementsQuery = CrmAiStatementQueries.GetAutoInsertedAiStatementsAssociatedToParty(account, isImport);

            var databaseLevelCrmAiStatements = this.PersistenceController.FetchEntities<CrmAiStatement>(autoInsertedAiStatementsQuery);

            // One statement can be both header-level and item-level, since the two checks are
            // independent; it is then added to the header and to every matching item.
            foreach (var crmAiStatement in databaseLevelCrmAiStatements)
            {
                // header
                if (crmAiStatement.IsHeaderLevel)
                {
                    this.AddNewAiStatementToHeaderFromAccount(crmAiStatement);
                }

                // item
                if (crmAiStatement.IsItemLevel)
                {
                    this.AddNewAiStatementToItemsFromAccount(crmAiStatement);
                }
            }
        }

        /// <summary>
        /// Updates the new items with auto inserted ai statements.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="account">The account.</param>
        /// <param name="isImport">if set to <c>true</c> [is import].</param>
        /// <param name="index">The index.</param>
        private void UpdateNewItemWithAutoInsertedAiStatements(Declaration declaration, Account account, bool isImport, int index)
        {
            // check for null state before fetching from database
            if (account.IsBusinessObjectNull())
            {
                return;
            }

            var autoInsertedAiStatementsQuery = CrmAiStatementQueries.GetAutoInsertedAiStatementsAssociatedToParty(account, isImport);

            var databaseLevelCrmAiStatements = this.PersistenceController.FetchEntities<CrmAiStatement>(autoInsertedAiStatementsQuery);

            foreach (var crmAiStatement in databaseLevelCrmAiStatements)
            {
                // item
                if (crmAiStatement.IsItemLevel)
                {
                    // The try is inside the loop, so a failed add for one statement alerts and the
                    // loop moves on to the next statement.
                    try
                    {
                        // index is the NewIndex from the list event, so the statement goes only on
                        // the item just added.
                        var item = declaration.SadHeader.DeclarationItems[index];

                        if (!this.CanAddAiStatementFromCrm(crmAiStatement, item))
                        {
                            continue;
                        }

                        var newAiStatement = item.AddNewAiStatement();
                        UpdateNewAiStatement(crmAiStatement, newAiStatement);
                    }
                    catch (System.InvalidOperationException)
                    {
                        // The alert text is formatted with 99 as its figure, the same as in the
                        // all-items path.
                        MessageBoxService.Alert(Properties.Resources.AiStatementTypeName, string.Format(Properties.Resources.MaximumNumberOfRecordsExceededMessage, Properties.Resources.AiStatementTypeName), string.Format(Properties.Resources.MaximumNumberOfRecordsExceededText, Properties.Resources.AiStatementTypeName, 99));
                    }
                }
            }
        }

        private bool CanAddAiStatementFromCrm(CrmAiStatement crmAiStatement, DeclarationItem declarationItem)
        {
            // A null CpcCode is treated as empty, which makes the statement apply to every item.
            var cpcCode = crmAiStatement.CpcCode ?? string.Empty;

            // Example: CpcCode " " trims to empty, so it matches any item; CpcCode " x1 " trims to
            // "x1" and matches an item whose code is "X1", because the comparison ignores case,
            // but not one whose code is "X2". The item's own code is not trimmed.
            return string.IsNullOrEmpty(cpcCode.Trim()) || cpcCode.Trim().Equals(declarationItem.CustomsProcedureCode, System.StringComparison.CurrentCultureIgnoreCase);
        }

        private static void UpdateNewAiStatement(CrmAiStatement crmAiStatement, AIStatement newAiStatement)
        {
            // Only the code and text are copied from the CRM record.
            newAiStatement.AIStatementCode = crmAiStatement.AIStatementCode;
            newAiStatement.Text = crmAiStatement.AiStatementText;
        }

        /// <summary>
        /// Adds the new AI statement to header from account.
        /// </summary>
        /// <param name="crmAiStatement">The CRM ai statement.</param>
        private void AddNewAiStatementToHeaderFromAccount(CrmAiStatement crmAiStatement)
        {
            try
            {
                // Header statements are not filtered by CPC; every header-level statement is
                // added.
                var newAiStatement = m_Declaration.SadHeader.AddNewAiStatement();
                UpdateNewAiStatement(crmAiStatement, newAiStatement);
            }
            catch (System.InvalidOperationException)
            {
                // The header alert is formatted with 40, unlike the 99 used for items.
                MessageBoxService.Alert(Properties.Resources.AiStatementTypeName, string.Format(Properties.Resources.MaximumNumberOfRecordsExceededMessage, Properties.Resources.AiStatementTypeName), string.Format(Properties.Resources.MaximumNumberOfRecordsExceededText, Properties.Resources.AiStatementTypeName, 40));
            }
        }


        /// <summary>
        /// Adds the new AI statement to items from account.
        /// </summary>
        /// <param name="crmAiStatement">The CRM ai statement.</param>
        private void AddNewAiStatementToItemsFromAccount(CrmAiStatement crmAiStatement)
        {
            // The try wraps the whole loop, so the first failed add stops this statement from
            // reaching the remaining items.
            try
            {
                foreach (DeclarationItem item in m_Declaration.SadHeader.DeclarationItems)
                {

                    if (!this.CanAddAiStatementFromCrm(crmAiStatement, item))
                    {
                        continue;
                    }

                    var newAiStatement = item.AddNewAiStatement();
                    UpdateNewAiStatement(crmAiStatement, newAiStatement);
                }

            }
            catch (System.InvalidOperationException)
            {
                MessageBoxService.Alert(Properties.Resources.AiStatementTypeName, string.Format(Properties.Resources.MaximumNumberOfRecordsExceededMessage, Properties.Resources.AiStatementTypeName), string.Format(Properties.Resources.MaximumNumberOfRecordsExceededText, Properties.Resources.AiStatementTypeName, 99));
            }
        }

        /// <summary>
        /// Handles a changed party.
        /// </summary>
        /// <param name="account">The account.</param>
        public void PartyChanged(Account account)
        {
            // skip FSD declarations
            if (m_Declaration.DeclarationType == DeclarationType.FSD(m_Declaration.PersistenceManager))
            {
                // Mirrors the FSD check in ManageDeclaration, so FSD declarations get no
                // statements by either route.
                return;
            }

            // Unlike the event path, the account goes to the fetch as given, with no
            // IsBusinessObjectNull check here.
            this.FetchAndUpdateAiStatements(account, m_Declaration.DeclarationType.IsImport);
        }

        /// <summary>
        /// Unbinds the events.
        /// </summary>
        public void UnbindEvents()
        {
            // Must run against the same declaration that ManageDeclaration subscribed to; if
            // ManageDeclaration was never called, m_Declaration is null and this throws.
            m_Declaration.SadHeader.DeclarationItems.ListChanged -= this.OnDeclarationItemsListChanged;
            m_Declaration.SadHeader.ConsigneeParty.PropertyChanged -= this.OnDeclarationChanged;
            m_Declaration.SadHeader.ConsignorParty.PropertyChanged -= this.OnDeclarationChanged;
            m_Declaration.SadHeader.DeclarantParty.PropertyChanged -= this.OnDeclarationChanged;
        }
        #endregion Public Methods

        #region Protected and Private Properties
        protected IMessageBoxService MessageBoxService { get; set; }
        /// <summary>
        /// Used for every CRM statement fetch; it is public and settable because the constructor
        /// only takes the message box service.
        /// </summary>
        public CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController PersistenceController { get; set; }
        #endregion Protected and Private Properties
    }
}
