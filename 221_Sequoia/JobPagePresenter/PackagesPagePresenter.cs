/*
 * Job editor page titled "Packages" whose only content is a PackagePageView resolved from the
 * Unity container; it loads no data, reports no changes, succeeds on save and yields no validation
 * failures.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Validation;
using Microsoft.Practices.Unity;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter
{
    public class PackagesPagePresenter : IJobPagePresenter
    {
        private BindingSource m_BindingSource;
        private IPersistenceController m_PersistenceController;
        /// <summary>
        /// Holds the view after the first GetView call so the same control is handed back each
        /// time.
        /// </summary>
        private Control m_View;
        public string Title
        {
            get
            {
                return "Packages";
            }
        }

        public System.Drawing.Image Icon
        {
            get
            {
                return Properties.Resources.jobPackagesImage;
            }
        }

        public System.Action RefreshJobEditor { get; set; }

        public Func<bool> SaveJob { get; set; }

        /// <summary>
        /// Public and settable; the view is resolved through whichever container this holds when
        /// GetView first runs.
        /// </summary>
        public IUnityContainer UnityContainer { get; set; }

        public bool IsDirty
        {
            get { return false; }
        }

        public PackagesPagePresenter(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        /// <summary>
        /// Sets up page.
        /// </summary>
        /// <param name="bindingSource">The binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        public void SetupPage(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // Keeps the binding source and persistence controller passed in by the host.
            m_BindingSource = bindingSource;
            m_PersistenceController = persistenceController;
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <returns></returns>
        public Control GetView()
        {
            // Resolves the view once and returns the cached instance afterwards, so the page owns
            // a single control.
            if (m_View != null) return m_View;
            var view = UnityContainer.Resolve<PackagePageView>();
            m_View = view;
            return view;
        }

        /// <summary>
        /// Called when [host closed].
        /// </summary>
        public void HostClosed()
        {
        }

        /// <summary>
        /// Refreshes the page.
        /// </summary>
        public void RefreshPage()
        {
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public bool Save()
        {
            // Always reports success since the page has nothing to save.
            return true;
        }

        /// <summary>
        /// Yields no validation failures, so this page never stops the job from being saved.
        /// </summary>
        public IEnumerable<IFailedValidationResult> Validate()
        {
            yield break;
        }
    }
}
