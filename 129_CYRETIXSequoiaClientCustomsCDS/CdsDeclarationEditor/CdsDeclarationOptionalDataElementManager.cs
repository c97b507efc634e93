/*
 * Fetches the optional data elements for a declaration's regime and hands them to a header
 * presenter and an item presenter. ManageDeclarationRegime must run first, because it stores the
 * view object, presenters and view that every later step uses. HandleRegimeChanged ignores its
 * argument and refreshes from the stored view object. The service call runs on a background
 * worker. Its completion handler keeps only import elements and routes them by their header and
 * item flags. Failures are logged and reported through the view's error display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Server.Client.CdsService;
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationOptionalDataElementManager : ICdsDeclarationOptionalDataElementManager
    {
        readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        IRegimeManageableView m_View;

        CdsDeclarationViewObject m_ViewObject;

        private IImportStandardCdsDeclarationHeaderPresenter m_CdsDeclarationHeaderPresenter;

        private ICdsImportFullSupplementaryDeclarationItemPresenter m_ImportFullSupplementaryDeclarationItemPresenter;

        public CdsDeclarationOptionalDataElementManager(ICdsDeclarationServiceClient cdsDeclarationServiceClient)
        {
            m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
        }
        public void HandleRegimeChanged(CdsDeclarationViewObject viewObject)
        {
            UpdateDeclarationRegime();
        }
        public void ManageDeclarationRegime(CdsDeclarationViewObject viewObject,
            IImportStandardCdsDeclarationHeaderPresenter headerPresenter,
            ICdsImportFullSupplementaryDeclarationItemPresenter itemPresenter,
            IRegimeManageableView view)
        {
            m_ViewObject = viewObject;
            m_CdsDeclarationHeaderPresenter = headerPresenter;
            m_ImportFullSupplementaryDeclarationItemPresenter = itemPresenter;
            m_View = view;
            UpdateDeclarationRegime();
        }

        private void UpdateDeclarationRegime()
        {
            // The view is validated before any regime check or fetch. The result is not used to
            // stop the refresh.
            m_View.Validate();
            // With no regime, or the "No Guidance Required" regime, both presenters get empty
            // lists and no service call is made.
            if (m_ViewObject.DeclarationRegime == null ||
               (m_ViewObject.DeclarationRegime != null && m_ViewObject.DeclarationRegime.Description == "No Guidance Required"))
            {
                m_CdsDeclarationHeaderPresenter.SetOptionalDataElements(new List<ICdsDeclarationDataElement>());
                m_ImportFullSupplementaryDeclarationItemPresenter.SetOptionalDataElements(new List<ICdsDeclarationDataElement>());
                return;
            }
            GetOptionalDataElemetsAsync();
        }

        private void GetOptionalDataElemetsAsync()
        {
            // The first delegate runs the service call off the UI thread and passes its list back
            // through e.Result. The second delegate runs when the work ends and updates the
            // presenters.
            var cdsDeclarationBackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        var result = m_CdsDeclarationServiceClient.GetOptionalDataElements(m_ViewObject.DeclarationRegime);
                        e.Result = result;
                    },
                delegate(object obj, RunWorkerCompletedEventArgs e)
                    {
                        try
                        {
                            // e.Error is set when the service call in the work delegate threw, and
                            // e.Result must not be read in that case.
                            if (e.Error != null)
                            {
                                Logger.Error(x => x.Message("An unexpected exception occured when getting the Optional Data Elements").Exception(e.Error));
                                ShowErrorView();
                            }
                            else
                            {
                                // Elements not marked as import are dropped. An element flagged
                                // both header and item goes to both lists, and one flagged neither
                                // goes to none.
                                var optionalDataElements = (IList<ICdsDeclarationDataElement>)e.Result;

                                var headerOptionalElements = optionalDataElements.Where(x => x.IsImport && x.IsHeader).ToList(); ;
                                var itemOptionalElements = optionalDataElements.Where(x => x.IsImport && x.IsItem).ToList();

                                m_CdsDeclarationHeaderPresenter.SetOptionalDataElements(headerOptionalElements);
                                m_ImportFullSupplementaryDeclarationItemPresenter.SetOptionalDataElements(itemOptionalElements);
                            }
                        }

                        catch (Exception ex)
                        {
                            Logger.Error(x => x.Message("An unexpected exception occured when getting the Optional Data Elements").Exception(ex));
                            ShowErrorView();
                        }
                    });
            cdsDeclarationBackgroundWorker.RunWorkerAsync();
        }

        private void ShowErrorView()
        {
            // The error is shown with a fixed code and a "Retry" option.
            m_View.ShowError("810006", "Getting an optional data element", "An unexpected error occured when Getting an optional data element. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }
        /// <summary>
        /// One logger is shared by every instance and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
