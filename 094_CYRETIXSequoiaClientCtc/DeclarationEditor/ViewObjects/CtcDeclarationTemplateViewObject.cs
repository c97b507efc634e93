/*
 * Wraps a declaration template for editing. Name and Description write through to the template
 * entity, and the template's inner declaration is wrapped in a CtcDeclarationViewObject whose
 * change events are forwarded. Both its own edits and forwarded child changes set IsDirty, which
 * nothing here resets.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class CtcDeclarationTemplateViewObject : INotifyPropertyChanged, IHasDirtyData {

        public ICtcDeclarationTemplate WrappedEntity { get; set; }

        public CtcDeclarationViewObject DeclarationTemplate { get; set; }

        public string Name {
            get { return WrappedEntity.Name; }
            set {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Description {
            get { return WrappedEntity.Description; }
            set {
                WrappedEntity.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public CtcDeclarationTemplateViewObject(ICtcDeclarationTemplate ctcDeclarationTemplate ) {

            WrappedEntity = ctcDeclarationTemplate;
            // The child view object is built from the entity's DeclarationTemplate. The
            // subscription below is what makes edits inside it mark this template dirty.
            DeclarationTemplate = new CtcDeclarationViewObject(ctcDeclarationTemplate.DeclarationTemplate);

            DeclarationTemplate.PropertyChanged += OnChildViewObjectPropertyChanged;

        }

        private void OnChildViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e) {

            // The object is marked dirty before the event is re-raised, so handlers already see
            // IsDirty as true. The child's property name is passed through unchanged.
            IsDirty = true;

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDirty { get; set; }

        protected virtual void OnPropertyChanged(string propertyName ) {

            IsDirty = true;

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
