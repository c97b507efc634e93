/*
 * Wraps one CRM email report for display in a grid row. Its recipient and a comma-separated list
 * of its report names are read from the wrapped entity each time they are asked for.
 */
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    public class EmailReportsListViewObject : INotifyPropertyChanged
    {
        public ICrmEmailReport WrappedEntity { get; private set; }

        public bool IsDirty { get; set; }

        public EmailReportsListViewObject(ICrmEmailReport crmEmailReport)
        {
            WrappedEntity = crmEmailReport;
        }

        private string m_Reports;

        private string m_EmailTo;

        private string m_CarbonCopy;

        private string m_BlindCarbonCopy;

        private string m_Subject;

        public string EmailTo
        {
            get { return WrappedEntity.EmailTo; }
        }

        public string Reports
        {
            // Distinct display names are joined with ", ", so reports named A, B and A show as "A,
            // B". A null report collection gives null.
            get { return WrappedEntity.AssociatedReports == null ? null : string.Join(", ", WrappedEntity.AssociatedReports.Select(x => x.DisplayName).Distinct()); }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raising a property change also marks the object dirty, even when no handler is
            // attached.
            IsDirty = true;
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void UpdateViewObjectFromUpdatedDomainObject(ICrmEmailReport emailReport)
        {
            // Copies the edited report's values onto the existing entity, so this row keeps the
            // same WrappedEntity reference.
            WrappedEntity.InjectFrom(emailReport);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
