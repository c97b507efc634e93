/*
 * Wraps an IIcsPackage entity as one row of an editable package list. The view-side names Type,
 * Number and Marks read and write the entity's TypeOfPackages, NumberOfPackages and ShippingMarks.
 * Each setter stores the value on the entity and then raises PropertyChanged using the view-side
 * name, so bindings must use Type, Number and Marks rather than the entity's names. Order is held
 * only on this wrapper. WrapEntity must be called before any of these properties is used, because
 * each one dereferences WrappedEntity.
 */
namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    using System;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

    /// <summary>
    /// The View Model that hosts an <see cref="IIcsPackage"/> to display on a view.
    /// </summary>
    public class IcsDeclarationPackageViewObject : IEntityListViewObject<IIcsPackage>, System.ComponentModel.INotifyPropertyChanged
    {
        public string Type
        {
            get
            {
                return this.WrappedEntity.TypeOfPackages;
            }

            set
            {
                this.WrappedEntity.TypeOfPackages = value;
                this.OnPropertyChanged("Type");
            }
        }

        public int? Number
        {
            get
            {
                // Nullable, so an unset package count reaches the view as null rather than 0.
                return this.WrappedEntity.NumberOfPackages;
            }

            set
            {
                this.WrappedEntity.NumberOfPackages = value;
                this.OnPropertyChanged("Number");
            }
        }

        public string Marks
        {
            get
            {
                return this.WrappedEntity.ShippingMarks;
            }

            set
            {
                this.WrappedEntity.ShippingMarks = value;
                this.OnPropertyChanged("Marks");
            }
        }

        public int Order { get; set; }

        public bool IsEmpty
        {
            get
            {
                // A count of 0 is treated the same as no count. Type null, Number 0 and Marks ""
                // give true; Number 3 with everything else blank gives false.
                return string.IsNullOrEmpty(this.Type) && (this.Number == 0 || this.Number == null) && string.IsNullOrEmpty(this.Marks);
            }
        }

        public void WrapEntity(IIcsPackage domainObjectToWrap)
        {
            // Replaces the entity without raising PropertyChanged for any of the three fields.
            this.WrappedEntity = domainObjectToWrap;
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The local copy stops a handler that detaches mid-call from leaving a null delegate
            // to invoke.
            var handlers = this.PropertyChanged;
            if (handlers != null)
            {
                handlers(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public IIcsPackage WrappedEntity { get; private set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
