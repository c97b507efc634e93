/*
 * Exposes one template summary as read-only display properties. Each public property reads
 * straight from the wrapped entity on every access, so it shows the entity's current values. The
 * account appears by name, or as null when the template has no account. Property-change
 * notifications go out only when OnPropertyChanged is called.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.CdsService;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateList
{
    public class CrmDeclarationTemplateListViewObject : INotifyPropertyChanged
    {
        public CdsDeclarationTemplateInformation WrappedEntity { get; }

        public IEntityIdentifier TemplateIdentifier => WrappedEntity.TemplateIdentifier;

        public string Type => WrappedEntity.TemplateType;

        public string TemplateName => WrappedEntity.TemplateName;

        private IAccountLookup Account => WrappedEntity.Account;

        /// <summary>
        /// Null-conditional, so a missing account yields null instead of throwing.
        /// </summary>
        public string AccountDisplayValue => Account?.Name;

        public string CreatedBy => WrappedEntity.CreatedBy;

        public string TemplateDescription => WrappedEntity.TemplateDescription;

        public CrmDeclarationTemplateListViewObject(CdsDeclarationTemplateInformation declarationTemplate)
        {
            WrappedEntity = declarationTemplate;
        }

        /// <summary>
        /// Copies the handler to a local first, so a subscriber removed between the check and the
        /// call cannot cause a null reference.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
