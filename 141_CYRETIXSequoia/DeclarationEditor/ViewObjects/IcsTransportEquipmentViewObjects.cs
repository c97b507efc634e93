// Written for the build: the rows of the house and house item transport equipment grids (container, first seal, number of
// further seals) and of the additional seals dialog that their "Additional seals" button opens.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.AdditionalListControl;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects
{
    /// <summary>Transport equipment of a house or house item: the first seal is in the grid, the others are additional seals.</summary>
    public abstract class IcsTransportEquipmentViewObjectBase<TSealViewObject> : IEntityListViewObject<IIcsTransportEquipment>
        where TSealViewObject : IcsSealViewObject, new()
    {
        /// <summary>
        /// Set by WrapEntity. The container properties dereference it, so a row must be wrapped
        /// before it is read.
        /// </summary>
        public IIcsTransportEquipment WrappedEntity { get; private set; }

        public int Order { get; set; }

        /// <summary>
        /// Only the four container fields and the first seal are checked. A row whose only data is
        /// additional seals still counts as empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(ContainerSizeAndType) && string.IsNullOrEmpty(ContainerPackedStatus)
                               && string.IsNullOrEmpty(ContainerSupplierType) && string.IsNullOrEmpty(ContainerIdentificationNumber)
                               && string.IsNullOrEmpty(SealNumber);

        /// <summary>
        /// The container setters write straight to the entity. The seals, by contrast, are kept on
        /// this object.
        /// </summary>
        public string ContainerSizeAndType { get => WrappedEntity.ContainerSizeAndType; set { WrappedEntity.ContainerSizeAndType = value; OnPropertyChanged(nameof(ContainerSizeAndType)); } }
        public string ContainerPackedStatus { get => WrappedEntity.ContainerPackedStatus; set { WrappedEntity.ContainerPackedStatus = value; OnPropertyChanged(nameof(ContainerPackedStatus)); } }
        public string ContainerSupplierType { get => WrappedEntity.ContainerSupplierType; set { WrappedEntity.ContainerSupplierType = value; OnPropertyChanged(nameof(ContainerSupplierType)); } }
        public string ContainerIdentificationNumber { get => WrappedEntity.ContainerIdentificationNumber; set { WrappedEntity.ContainerIdentificationNumber = value; OnPropertyChanged(nameof(ContainerIdentificationNumber)); } }

        /// <summary>
        /// Setting SealNumber changes only this field and raises PropertyChanged;
        /// WrappedEntity.Seals stays as it was.
        /// </summary>
        private string m_SealNumber;

        /// <summary>The first seal; IcsTransportEquipmentSanitiser writes it and the additional seals back to the entity's seals.</summary>
        public string SealNumber { get => m_SealNumber; set { m_SealNumber = value; OnPropertyChanged(nameof(SealNumber)); } }

        /// <summary>
        /// Computed from the list, so it changes only when AdditionalSeals is replaced.
        /// ReplaceAdditionalSeals raises its change notification for the grid.
        /// </summary>
        public int NumberOfAdditionalSeals => AdditionalSeals.Count;

        /// <summary>
        /// Replaced wholesale by WrapEntity and ReplaceAdditionalSeals, never edited in place here.
        /// </summary>
        public IList<TSealViewObject> AdditionalSeals { get; private set; } = new List<TSealViewObject>();

        public void ReplaceAdditionalSeals(IList<TSealViewObject> additionalSeals)
        {
            // Drops rows whose seal is null or empty and keeps a new list rather than the
            // caller's. For example, dialog rows "A", "", "B" leave two seals and a count of 2. A
            // seal of only spaces is kept.
            AdditionalSeals = additionalSeals.Where(x => !string.IsNullOrEmpty(x.AdditionalSeal)).ToList();
            OnPropertyChanged(nameof(NumberOfAdditionalSeals));
        }

        public void WrapEntity(IIcsTransportEquipment domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
            // A null Seals collection is treated as no seals.
            var seals = WrappedEntity.Seals ?? new List<IIcsSeal>();
            // Writes the field, not the property, so wrapping raises no PropertyChanged.
            m_SealNumber = seals.FirstOrDefault()?.Identifier;
            // Every seal after the first becomes a dialog row, which the new() constraint allows.
            // For example, seals S1, S2 and S3 give SealNumber S1 and two additional seals. Unlike
            // ReplaceAdditionalSeals, this step keeps seals with empty identifiers.
            AdditionalSeals = seals.Skip(1).Select(x => new TSealViewObject { AdditionalSeal = x.Identifier }).ToList();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Closes the base over the house seal row type.
    /// </summary>
    public class IcsDeclarationHouseTransportEquipmentViewObject : IcsTransportEquipmentViewObjectBase<IcsDeclarationHouseSealsViewObject>
    {
    }

    /// <summary>
    /// Closes the base over the house item seal row type.
    /// </summary>
    public class IcsDeclarationHouseItemTransportEquipmentViewObject : IcsTransportEquipmentViewObjectBase<IcsDeclarationHouseItemSealsViewObject>
    {
    }

    /// <summary>A row of the additional seals dialog.</summary>
    public class IcsSealViewObject : INotifyPropertyChanged, ICanBeEmpty
    {
        private string m_AdditionalSeal;

        /// <summary>
        /// A seal of only spaces is not empty.
        /// </summary>
        public bool IsEmpty => string.IsNullOrEmpty(AdditionalSeal);

        public string AdditionalSeal { get => m_AdditionalSeal; set { m_AdditionalSeal = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AdditionalSeal))); } }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    public class IcsDeclarationHouseSealsViewObject : IcsSealViewObject
    {
    }

    public class IcsDeclarationHouseItemSealsViewObject : IcsSealViewObject
    {
    }
}
