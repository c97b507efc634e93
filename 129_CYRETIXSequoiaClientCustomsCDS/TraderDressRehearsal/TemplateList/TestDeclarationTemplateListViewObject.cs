/*
 * Wraps a declaration-template lookup as a read-only row for a template list. Its Id, type and
 * name are read straight from the wrapped entity on each access, so they always reflect it.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal.TemplateList
{
    public class TestDeclarationTemplateListViewObject : INotifyPropertyChanged
    {
        public ICdsDeclarationTemplateLookup WrappedEntity { get; private set; }

        public Guid TemplateId
        {
            get { return WrappedEntity.Id; }
        }

        public string Type
        {
            get { return WrappedEntity.TemplateType; }
        }

        public string TemplateName
        {
            get { return WrappedEntity.TemplateName; }
        }

        public TestDeclarationTemplateListViewObject(ICdsDeclarationTemplateLookup declarationTemplate)
        {
            WrappedEntity = declarationTemplate;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that a subscriber removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
