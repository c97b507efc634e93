/*
 * Sets a declaration view object's place of unloading from its Security value. A value of zero
 * clears the place's country, name and UN location at once. Any other value, including none,
 * copies those fields from the host presenter's CTC movement, which is read on a background worker
 * and applied when the worker completes. SetupManager must be called first to supply the view
 * object and the host; TearDown stops listening.
 */
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ctc.Managers.SecurityIndicator
{
    public class SecurityIndicatorManager : ISecurityIndicatorManager
    {
        private ICtcDeclarationEditorHostPresenter m_CtcDeclarationEditorHostPresenter;
        private CtcDeclarationViewObject m_ViewObject;

        /// <summary>
        /// The host is stored before subscribing, since handling a Security change reads both
        /// fields.
        /// </summary>
        public void SetupManager(CtcDeclarationViewObject viewObject, ICtcDeclarationEditorHostPresenter host)
        {
            m_CtcDeclarationEditorHostPresenter = host;
            m_ViewObject = viewObject;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Only Security is handled; every other property name is ignored.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Security")
            {
                HandleSecurityChanged();
            }
        }

        private void HandleSecurityChanged()
        {
            // A null Security is not treated as zero, so it falls through to copying from the
            // movement.
            if (m_ViewObject.Security.HasValue && m_ViewObject.Security.Value == 0)
            {
                m_ViewObject.PlaceOfUnloading.GoodsLocationCountry = null;
                m_ViewObject.PlaceOfUnloading.GoodsLocationName = null;
                m_ViewObject.PlaceOfUnloading.UnLocation = null;
            }
            else
            {
                HandleSecurityChangedAsync();
            }
        }

        /// <summary>
        /// CtcMovement is read on the worker, and the three fields are written in the completion
        /// delegate. If reading raised an exception, e.Error is set and the place of unloading is
        /// left as it was, with nothing logged or shown.
        /// </summary>
        private void HandleSecurityChangedAsync()
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                                                                                   (obj, e) =>
                                                                                   {
                                                                                       e.Result = m_CtcDeclarationEditorHostPresenter.CtcMovement;
                                                                                   },
                                                                                   (obj, e) =>
                                                                                   {
                                                                                       if (e.Error == null)
                                                                                       {
                                                                                           var ctcMovement = (ICtcMovement)e.Result;
                                                                                           m_ViewObject.PlaceOfUnloading.GoodsLocationCountry = ctcMovement.PlaceOfUnLoading.Country;
                                                                                           m_ViewObject.PlaceOfUnloading.GoodsLocationName = ctcMovement.PlaceOfUnLoading.Location;
                                                                                           m_ViewObject.PlaceOfUnloading.UnLocation = ctcMovement.PlaceOfUnLoading.UNLocode;
                                                                                       }
                                                                                   });
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Does nothing if SetupManager never ran. It only unsubscribes; the stored references are
        /// kept.
        /// </summary>
        public void TearDown()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
