/*
 * Adds a GEN53 AI statement to declaration items whose customs procedure code appears in a
 * requirements XML, which is read from a distributed client setting. HandleDeclarationItems must
 * run first. It stores the header and binding source, loads the requirements and decides once
 * whether to halt. After that, AfterWorksheetImported and AfterDeclarationCopied sweep every item,
 * while property-change handlers react to CPC edits on the current item. An item that already has
 * a GEN53 code gets no second statement.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.LookupService;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemPopulator.Implementations {
    public class Gen53ExWarehouseAiStatementPopulator : IDeclarationItemPopulator {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IPersistenceController m_PersistenceController;
        private SadHeader m_SadHeader;
        private BindingSource m_ItemBindingSource;
        private Gen53StatementExWarehouseRequirements m_Gen53Requirements;
        /// <summary>
        /// Once set, both sweep methods return without touching any item.
        /// </summary>
        private bool m_HaltProcess;

        /// <summary>
        /// Filled in the constructor. First() throws if IFW or ISW is not found, so construction
        /// fails in that case.
        /// </summary>
        public DeclarationType[] DeclarationTypesOfInterest { get; private set; }

        /// <summary>
        /// When true, PropertyChangedHandler returns early, so CPC edits add nothing. The two sweep
        /// methods ignore this flag.
        /// </summary>
        public bool SuspendBindings { get; set; }

        public Gen53ExWarehouseAiStatementPopulator(ISequoiaEntityLookupService lookupService, IPersistenceControllerService persistenceControllerService) {
            m_LookupService = lookupService;
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();

            DeclarationTypesOfInterest = FetchDeclarationTypes();
        }

        public void HandleDeclarationItems(SadHeader sadHeader, BindingSource itemsBindingSource) {
            m_SadHeader = sadHeader;
            m_ItemBindingSource = itemsBindingSource;
            // A missing setting, or XML that fails to deserialize, yields null, and null makes the
            // halt check below stop processing.
            m_Gen53Requirements = GetGen35RequirementData();

            if (ShouldHaltProcessIfGen53RequirementsInvalid()) {
                m_HaltProcess = true;
                return;
            }

            // Handlers are hooked only after the halt check passes and only if a current item
            // exists. With no current item, CurrentItemChanged is not hooked either.
            var currentItem = (DeclarationItem)itemsBindingSource.Current;
            if (currentItem == null) return;
            currentItem.PropertyChanged += PropertyChangedHandler;
            m_ItemBindingSource.CurrentItemChanged += OnCurrentItemChanged;
        }

        public void AfterWorksheetImported() {
            if (m_HaltProcess) return;
                
            foreach (var declarationItem in m_SadHeader.DeclarationItems) {
                UpdateAiStatementFromGen53StatementRequirements(declarationItem);
            }
        }

        public void AfterDeclarationCopied() {
            if (m_HaltProcess) return;
       
            foreach (var declarationItem in m_SadHeader.DeclarationItems) {
                UpdateAiStatementFromGen53StatementRequirements(declarationItem);
            }
        }

        private DeclarationType[] FetchDeclarationTypes() {
            var ifwDeclarationType = m_PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode("IFW")).First();
            var iswDeclarationType = m_PersistenceController.FetchEntities<DeclarationType>(DeclarationTypeQueries.GetDeclarationTypeByCode("ISW")).First();
            return new[] { ifwDeclarationType, iswDeclarationType };
        }

        private Gen53StatementExWarehouseRequirements GetGen35RequirementData() {
            var lookup = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IDistributedClientSettingLookup>("Key = 'Gen53StatementExWarehouseRequirements'");

            if (lookup == null) return null;

            try {
                // On failure, the raw setting value is logged with the exception, and null is
                // returned just as for a missing setting.
                return DeserializeXmlFromLookup(lookup.Value);
            }
            catch (Exception e) {
                Logger.Warn(x => x.Message("Unable to deserialize XML data: [{0}]", lookup.Value).Exception(e));
                return null;
            }
        }

        private Gen53StatementExWarehouseRequirements DeserializeXmlFromLookup(string xmlDataToDeserialize) {
            IXmlSerialization xmlService = new XmlSerialization();
            return xmlService.DeserializeFromXml<Gen53StatementExWarehouseRequirements>(xmlDataToDeserialize);
        }

        /// <summary>
        /// Processing continues only when the requirements loaded, the type is IFW or ISW, and the
        /// date helper returns true. For example, with ValidFrom a day ago and ValidTo a week
        /// ahead, the helper returns true, this returns false and nothing halts. Any other outcome
        /// returns true.
        /// </summary>
        private bool ShouldHaltProcessIfGen53RequirementsInvalid() {
            if (m_Gen53Requirements == null) return true;
            if (!AreDeclarationTypesOfInterest()) return true;
            if (AreGen53RequirementDatesOutsideValidRange()) return false;

            return true;
        }

        private bool AreDeclarationTypesOfInterest() {
            // Compares against rows fetched through the header's own persistence manager, not
            // against DeclarationTypesOfInterest.
            return new[] { DeclarationTypeDataRow.IFW(m_SadHeader.PersistenceManager), DeclarationTypeDataRow.ISW(m_SadHeader.PersistenceManager) }
                   .Contains(m_SadHeader.Declaration.DeclarationType);
        }

        private bool AreGen53RequirementDatesOutsideValidRange() {
            DateTime currentDate = DateTime.Now;
            // True when the local time now lies inside the inclusive ValidFrom to ValidTo window.
            if (currentDate >= m_Gen53Requirements.ValidFrom && m_Gen53Requirements.ValidTo >= currentDate) {
                return true;
            }
            return false;
        }

        private void PropertyChangedHandler(object sender, PropertyChangedEventArgs e) {
            if (SuspendBindings) return;

            // The name comes from an expression, so a rename of CustomsProcedureCode keeps this
            // comparison in step.
            if (e.PropertyName.Equals(Utilities.GetMemberName<DeclarationItem>(x => x.CustomsProcedureCode))) {
                OnCustomsProcedureCodeChanged();
            }
        }

        private void OnCustomsProcedureCodeChanged() {
            // Acts on the binding source's current item rather than on the event sender.
            UpdateAiStatementFromGen53StatementRequirements((DeclarationItem)m_ItemBindingSource.Current);
        }

        private void UpdateAiStatementFromGen53StatementRequirements(DeclarationItem declarationItem) {
            if (IsCpcCodeOfInterest(declarationItem.CustomsProcedureCode)) {
                PopulateAiStatement(declarationItem);
            }
        }

        private bool IsCpcCodeOfInterest(string cpcCode) {
            return m_Gen53Requirements.CpcCodes.Contains(cpcCode);
        }

        private void PopulateAiStatement(DeclarationItem declarationItem) {
            if (DoesCurrentItemContainExistingGen53AiStatement(declarationItem)) return;

            AddGen53AiStatementToDeclarationItem(declarationItem);
        }

        private bool DoesCurrentItemContainExistingGen53AiStatement(DeclarationItem declarationItem) {
            var aiStatements = declarationItem.AIStatements;
            if (aiStatements != null) {
                // A null AIStatements collection counts as having no GEN53. The comparison ignores
                // case under the current culture.
                return aiStatements.Any(x => x.AIStatementCode.Code.Equals("GEN53", StringComparison.CurrentCultureIgnoreCase));
            }
            return false;
        }

        private void AddGen53AiStatementToDeclarationItem(DeclarationItem declarationItem) {
            // The item creates the statement first, and its code is set afterwards. If the import
            // codes contain no GEN53, the code is set to null.
            var newAiStatement = (AIStatement)declarationItem.AddNewAiStatement();
            newAiStatement.AIStatementCode = GetAiStatementCodeMatchingGen53();
        }

        private AIStatementCode GetAiStatementCodeMatchingGen53() {
            // Fetches all import AI statement codes and picks GEN53 in memory, ignoring case under
            // invariant rules.
            return m_PersistenceController.FetchEntities<AIStatementCode>(AiStatementCodeQueries.GetAllImportAiStatementCodes()).FirstOrDefault(x => x.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// BindingSource raises CurrentItemChanged both when the position moves and when the
        /// current item changes. Removing the handler before adding it keeps exactly one
        /// subscription on that item.
        /// </summary>
        private void OnCurrentItemChanged(object sender, EventArgs e) {
            var currentItem = m_ItemBindingSource.Current as DeclarationItem;
            if (currentItem == null) return;

            currentItem.PropertyChanged -= PropertyChangedHandler;
            currentItem.PropertyChanged += PropertyChangedHandler;
        }
    }
}
