/*
 * Wraps an ICrmEmailReport for editing. Each setter of the four address and subject properties
 * stores its value, raises PropertyChanged and sets IsDirty. PushChangesToWrappedEntity then
 * copies those values onto the wrapped entity and replaces its associated reports with the report
 * types of the selected reports.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Crm.EmailReports
{
    public class EmailReportsViewObject : INotifyPropertyChanged
    {
        public ICrmEmailReport WrappedEntity { get; private set; }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Only stores the entity, so the four string properties start as null and are not read
        /// from it here.
        /// </summary>
        public EmailReportsViewObject(ICrmEmailReport crmEmailReport)
        {
            WrappedEntity = crmEmailReport;
        }
      
        public string EmailTo
        {
            get { return m_EmailTo; }
            set
            {
                m_EmailTo = value;
                OnPropertyChanged("EmailTo");
            }
        }

        public string CarbonCopy
        {
            get { return m_CarbonCopy; }
            set
            {
                m_CarbonCopy = value;
                OnPropertyChanged("CarbonCopy");
            }
        }

        public string BlindCarbonCopy
        {
            get { return m_BlindCarbonCopy; }
            set
            {
                m_BlindCarbonCopy = value;
                OnPropertyChanged("BlindCarbonCopy");
            }
        }

        public string Subject
        {
            get { return m_Subject; }
            set
            {
                m_Subject = value;
                OnPropertyChanged("Subject");
            }
        }

        private string m_Reports;

        private string m_EmailTo;

        private string m_CarbonCopy;

        private string m_BlindCarbonCopy;

        private string m_Subject;

        /// <summary>
        /// Sets IsDirty before raising the event, so any assignment marks the object dirty, even
        /// one with an unchanged value. Copying the handler to a local keeps it from being removed
        /// between the null check and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// ValueInjecter copies values to the entity by matching property name and type.
        /// </summary>
        public void PushChangesToWrappedEntity(IEnumerable<ReportTypeViewObject> selectedReports)
        {
            // NOTE: This lives here to ensure that the view object knows how to update the domain class.
            // It creates a dependency on the domain object (that the view object definitely knows about), but 
            // ensures there is only one instance of the code required to map between these classes. 
            WrappedEntity.InjectFrom(this);

            // Joins every selected report's AssociatedReportTypes into one list. For example, two
            // selections with two and three types give five entries, and no selections give an
            // empty list.
            WrappedEntity.AssociatedReports
                = selectedReports.SelectMany(x => x.AssociatedReportTypes)
                                 .ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
