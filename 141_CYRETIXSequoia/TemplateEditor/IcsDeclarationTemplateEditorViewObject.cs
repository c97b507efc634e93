/*
 * Wraps an ICS declaration template for data binding in the template editor. The name and
 * description setters write through to the wrapped entity, raise PropertyChanged and mark the
 * object dirty. A child view object over the template's declaration reports its own changes
 * through the same event and sets the same dirty flag. The flag is never cleared here, so the
 * owner resets it after saving.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.TemplateEditor
{
    public class IcsDeclarationTemplateViewObject : IHasDirtyData, INotifyPropertyChanged
    {
        public IIcsDeclarationTemplate WrappedEntity { get; }

        /// <summary>
        /// Created in the constructor. Assigning a different object later leaves the event
        /// subscription on the original child.
        /// </summary>
        public IcsDeclarationViewObject DeclarationTemplate { get; set; }

        public string TemplateName
        {
            get { return WrappedEntity.Name; }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("TemplateName");
            }
        }

        public string TemplateDescription
        {
            get { return WrappedEntity.Description; }
            set
            {
                WrappedEntity.Description = value;
                OnPropertyChanged("TemplateDescription");
            }
        }

        public IcsDeclarationTemplateViewObject(IIcsDeclarationTemplate icsDeclarationTemplate)
        {
            WrappedEntity = icsDeclarationTemplate;

            DeclarationTemplate = new IcsDeclarationViewObject(icsDeclarationTemplate.Declaration);
            // The subscription is what makes edits inside the declaration mark the template dirty
            // and reach listeners on this object.
            DeclarationTemplate.PropertyChanged += OnChildViewObjectPropertyChanged;
        }

        private void OnChildViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IsDirty = true;
            // The child's property name is passed through unchanged, so a listener cannot tell a
            // child change from one of this object's own properties by name alone.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Implementation of IHasDirtyData

        public bool IsDirty { get; set; }

        #endregion

        #region Raise Events

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Any change made through a setter marks the object dirty, even when the value
            // assigned is the same as before.
            IsDirty = true;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

}
