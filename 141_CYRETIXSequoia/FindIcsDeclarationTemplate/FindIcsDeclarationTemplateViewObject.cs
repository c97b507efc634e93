/*
 * Wraps one declaration template search result so a bound view can read and edit its name,
 * description, creator and creation time. Each property reads and writes straight through to the
 * wrapped result, and each setter then raises PropertyChanged with that property's own name so
 * bound controls refresh.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclarationTemplate
{
    /// <summary>
    /// View Object class for a declaration template search result, wrapping it for display.
    /// </summary>
    public class IcsDeclarationTemplateFindViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// Every property dereferences this result, so a null value makes any get or set throw
        /// NullReferenceException; assigning a new result here raises no PropertyChanged.
        /// </summary>
        public FindIcsDeclarationTemplatePageResult WrappedEntity { get; set; }

        public IcsDeclarationTemplateFindViewObject(FindIcsDeclarationTemplatePageResult templateResult)
        {
            this.WrappedEntity = templateResult;
        }

        /// <summary>
        /// The template name.
        /// </summary> 
        public string Name
        {
            get
            {
                return WrappedEntity.Name;
            }
            set
            {
                // The value is stored before the event fires, so a handler reading Name already
                // sees the new value.
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// The template description.
        /// </summary> 
        public string Description
        {
            get
            {
                return WrappedEntity.Description;
            }
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public DateTime CreatedOn
        {
            get
            {
                return WrappedEntity.CreatedOn;
            }
            set
            {
                WrappedEntity.CreatedOn = value;
                OnPropertyChanged("CreatedOn");
            }
        }

        public string CreatedBy
        {
            get
            {
                return WrappedEntity.CreatedBy;
            }
            set
            {
                WrappedEntity.CreatedBy = value;
                OnPropertyChanged("CreatedBy");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and this check skips raising it.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
