/*
 * Wraps one procedure code entity for list editing, with Code and Order read and written directly
 * on it. Only Code changes raise PropertyChanged. WrapEntity must be called first, because both
 * properties dereference the wrapped entity.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
    using System.ComponentModel;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class ProcedureCodeViewObject : IEntityListViewObject<ICdsProcedureCode>, INotifyPropertyChanged
    {
        public ICdsProcedureCode WrappedEntity
        {
            get; private set;
        }

        public int Order
        {
            get { return WrappedEntity.Order; }
            set { WrappedEntity.Order = value; }
        }

        public string Code
        {
            get { return WrappedEntity.Code; }
            set
            {
                WrappedEntity.Code = value;
                this.OnPropertyChanged("Code");
            }
        }

        /// <summary>
        /// Blank means Code is null or empty; Order plays no part, so a numbered row with no code
        /// still counts as empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return string.IsNullOrEmpty(Code);
            }
        }

        /// <summary>
        /// Swaps the entity silently, so existing bindings are not told the values changed.
        /// </summary>
        public void WrapEntity(ICdsProcedureCode domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
