/*
 * Wraps an IIcsAdditionalInformation entity for an item-level editable list. Code and Text map
 * one-to-one onto the entity's Code and Text once WrapEntity has stored it. Each setter raises
 * PropertyChanged with that same property name. Order stays on the wrapper and is not written to
 * the entity. Every accessor dereferences WrappedEntity, so WrapEntity has to come first.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    public class IcsDeclarationHouseItemAdditionalInformationViewObject : IEntityListViewObject<IIcsAdditionalInformation>,
                                                                          INotifyPropertyChanged
    {
        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // Both fields must be null or "" for the row to count as empty. Code null with
                // Text "abc" is not empty.
                return string.IsNullOrEmpty(this.Code) && string.IsNullOrEmpty(this.Text);
            }
        }

        public string Code
        {
            get
            {
                return this.WrappedEntity.Code;
            }

            set
            {
                // Writes through to the shared entity, so other holders of the same entity see the
                // new Code immediately.
                this.WrappedEntity.Code = value;
                this.OnPropertyChanged("Code");
            }
        }

        public string Text
        {
            get
            {
                return this.WrappedEntity.Text;
            }

            set
            {
                this.WrappedEntity.Text = value;
                this.OnPropertyChanged("Text");
            }
        }

        /// <summary>
        /// Replaces the entity silently; PropertyChanged is not raised for Code or Text here.
        /// </summary>
        public void WrapEntity(IIcsAdditionalInformation domainObjectToWrap)
        {
            this.WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy guards against the handler list becoming null after the check.
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public IIcsAdditionalInformation WrappedEntity { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
