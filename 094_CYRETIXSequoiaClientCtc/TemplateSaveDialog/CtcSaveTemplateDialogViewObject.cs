/*
 * Holds the name and description edited in the save-template dialog and reports each change
 * through PropertyChanged, so bound editors pick it up.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Ctc.TemplateSaveDialog
{
    public class CtcSaveTemplateDialogViewObject : INotifyPropertyChanged, IHasDirtyData
    {
        private string m_Name;
        private string m_TemplateDescription;

        public IEntityIdentifier TemplateEntityIdentifier { get; set; }
        
        public bool IsDirty { get; set; }

        public string Name
        {
            get { return m_Name; }
            set
            {
                m_Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string TemplateDescription
        {
            get { return m_TemplateDescription; }
            set
            {
                m_TemplateDescription = value;
                OnPropertyChanged("TemplateDescription");
            }
        }

        /// <summary>
        /// Every setter call comes through here, so IsDirty becomes true even when the new value
        /// equals the old one; only outside code sets it back to false.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            IsDirty = true;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
