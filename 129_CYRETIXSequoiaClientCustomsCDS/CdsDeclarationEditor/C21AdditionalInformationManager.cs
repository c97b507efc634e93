/*
 * Keeps the Level of each additional-information row on a declaration in step with its statement
 * code. Whenever the list changes, every row that has a code is looked up and marked item level
 * "I" or header level "H". Manage stores the view object and the lookup service that the handler
 * reads, and attaches the handler. TearDown detaches it again.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class C21AdditionalInformationManager : IC21AdditionalInformationManager
    {
        private CdsDeclarationViewObject m_CdsDeclarationViewObject;
        private ISequoiaEntityLookupService m_LookupService;

        public void Manage(CdsDeclarationViewObject viewObject, ISequoiaEntityLookupService lookupService)
        {
            if (viewObject == null)
            {
                return;
            }
            m_LookupService = lookupService;

            m_CdsDeclarationViewObject = viewObject;
            // Removing before adding means a repeat Manage call on the same view object still
            // leaves a single subscription.
            m_CdsDeclarationViewObject.AdditionalInformationList.ListChanged -= OnAdditionalInformationListChanged;
            m_CdsDeclarationViewObject.AdditionalInformationList.ListChanged += OnAdditionalInformationListChanged;
        }

        /// <summary>
        /// The handler rescans the whole list on every change and ignores which row changed. Rows
        /// with a null or empty Code keep their current Level.
        /// </summary>
        private void OnAdditionalInformationListChanged(object sender, ListChangedEventArgs e)
        {
            foreach (var aiViewObject in m_CdsDeclarationViewObject.AdditionalInformationList)
            {
                if (!String.IsNullOrEmpty(aiViewObject.Code))
                {
                    // Single quotes are doubled to escape them in the filter text, so a code O'1
                    // produces the filter Code = 'O''1'.
                    var aiStatementCode = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>(string.Format("Code = '{0}'", aiViewObject.Code.Replace("'", "''")));
                    // An unknown code defaults to item level. A code flagged as both item and
                    // header gets "I", because IsItem is tested first. A known code with neither
                    // flag keeps its existing Level.
                    if (aiStatementCode == null)
                    {
                        aiViewObject.Level = "I";
                    }
                    else if (aiStatementCode.IsItem)
                    {
                        aiViewObject.Level = "I";
                    }
                    else if (aiStatementCode.IsHeader)
                    {
                        aiViewObject.Level = "H";
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing if Manage never stored a view object.
        /// </summary>
        public void TearDown()
        {
            if (m_CdsDeclarationViewObject == null)
            {
                return;
            }
            m_CdsDeclarationViewObject.AdditionalInformationList.ListChanged -= OnAdditionalInformationListChanged;
        }
    }
}
