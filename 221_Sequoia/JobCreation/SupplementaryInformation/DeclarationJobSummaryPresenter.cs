/*
 * Builds the declaration summary view: Setup wraps a single Declaration in a one-item list behind
 * a BindingSource, binds a new DeclarationJobSummaryView to it, and exposes that view through
 * View.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.SupplementaryInformation
{
    public class DeclarationJobSummaryPresenter : ISupplementaryInformationPresenter
    {
        private Control m_View;
        private List<Declaration> m_DataSource;
        private BindingSource m_BindingSource;

        #region ISupplementaryInformationPresenter Members

        public Control View
        {
            get { return m_View; }
        }

        public void Setup(object objectToCreateFrom)
        {
            var declaration = objectToCreateFrom as Declaration;

            // When IsBusinessObjectNull reports true, Setup returns early and View keeps its
            // earlier value, which is null if no setup has succeeded.
            if (declaration.IsBusinessObjectNull())
                return;

            var declarationJobSummaryView = new DeclarationJobSummaryView();

            // Setup the data-source
            m_DataSource = new List<Declaration> {declaration};
            m_BindingSource = new BindingSource { DataSource = m_DataSource };

            // Bind the view
            declarationJobSummaryView.SetBindingSource(m_BindingSource);

            m_View = declarationJobSummaryView;
        }

        #endregion
    }
}
