/*
 * Supplies grids with one shared CPC lookup editor repository through IGetRepository and connects
 * a CPC predictive text manager to it. The manager, resolved from the container, is told whether
 * the codes are for imports and whether the C88 entry type applies. On every GetRepository call
 * the manager is torn down and set up again against the given persistence controller, and it
 * receives RegisterRepositoryForPredictiveText as the callback that attaches a provider to the
 * repository. Dispose releases the repository, after which the field holds null.
 */
using System;
using CYRETIX.Sequoia.Client.Customs.UK.PredictiveText;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using DevExpress.XtraEditors.Repository;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Client.Customs.UK.GuidBuilders.Repository
{
    public class CpcCodeRepositoryHandler : IGetRepository, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Created once per handler and returned by every GetRepository call, so all callers share
        /// this one editor instance.
        /// </summary>
        private CpcLookupEditorRepository m_Repository = new CpcLookupEditorRepository();

        #endregion

        //-------------------------------------------------------------------------------

        #region Protected Properties 

        protected IUnityContainer UnityContainer { get; set; }
        protected IModalDialogService ModalDialogService { get; set; }

        protected CpcCodePredictiveTextManager PredictiveTextManager { get; private set; }

        #endregion

        //-------------------------------------------------------------------------------
        
        #region Constructors 

        public CpcCodeRepositoryHandler(IUnityContainer unityContainer, bool c88EntryType, bool isImportCpcHandler)
        {
            UnityContainer = unityContainer;

            PredictiveTextManager = unityContainer.Resolve<CpcCodePredictiveTextManager>();

            PredictiveTextManager.IsImportCpc = isImportCpcHandler;
            PredictiveTextManager.C88EntryType = c88EntryType;
        }


        #endregion

        //-------------------------------------------------------------------------------

        #region IGetRepository Implementation 

        public RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService)
        {
            // The manager is reset before each setup, so every call starts it from a torn-down
            // state.
            PredictiveTextManager.TearDown();
            PredictiveTextManager.SetupCpcCodePredictiveText(persistenceController, RegisterRepositoryForPredictiveText);

            // Buttons are cleared on every call, so the returned editor shows no buttons no matter
            // how many times it is fetched.
            m_Repository.Buttons.Clear();

            return m_Repository;
        }

        private void RegisterRepositoryForPredictiveText(IPredictiveTextProvider predictiveTextProvider)
        {
            predictiveTextProvider.ManageControl(m_Repository);
        }
        
        #endregion

        //-------------------------------------------------------------------------------

        #region IDisposable Implementation 

        public void Dispose()
        {
            // The null check lets Dispose run more than once; calls after the first do nothing.
            if (m_Repository != null)
            {
                m_Repository.Dispose();
                m_Repository = null;
            }
        }

        #endregion
    }
}
