using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ics.TemplateSaveDialog
{
    /// <summary>
    /// Contains the user data for the <see cref="IcsSaveTemplateDialog"/>.
    /// </summary>
    public class IcsSaveTemplateDialogViewObject :
        INotifyPropertyChanged,
        IHasDirtyData
    {
        #region Private Members
        
        private string m_Name;
        private string m_TemplateDescription;

        #endregion Private Members

        #region Control Properties

        /// <summary>
        /// Gets or sets the template entity identifier.
        /// </summary>
        public IEntityIdentifier TemplateEntityIdentifier { get; set; }

        /// <summary>
        /// Gets or sets whether the data is dirty.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Gets or sets the template name.
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Gets or sets the template description.
        /// </summary>
        public string TemplateDescription
        {
            get { return m_TemplateDescription; }
            set
            {
                m_TemplateDescription = value;
                OnPropertyChanged("TemplateDescription");
            }
        }

        #endregion Control Properties

        #region INotifyPropertyChanged

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;

            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion INotifyPropertyChanged
    }
}
