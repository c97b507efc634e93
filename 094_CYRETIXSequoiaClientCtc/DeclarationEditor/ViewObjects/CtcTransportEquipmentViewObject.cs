/*
 * Wraps one transport equipment entity for an editable list. It exposes the container number and
 * sequence order directly from the entity. It also holds the seal number, applicable item number
 * and the two child lists in the view object itself. WrapEntity must run before any member that
 * reads WrappedEntity, because it builds the seal and goods reference lists from the entity. Each
 * change that raises PropertyChanged also sets IsDirty, and nothing in this class resets it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class CtcTransportEquipmentViewObject : IEntityListViewObject<ICtcTransportEquipment>, INotifyPropertyChanged
    {
        /// <summary>
        /// These three backing fields exist only in the view object; the setters that use them
        /// never write to WrappedEntity.
        /// </summary>
        private string m_SealNumber;
        private string m_ApplicableItemNumber;
        private int m_NumberOfAdditionalSeals;

        /// <summary>
        /// Set to true by OnPropertyChanged on every raised change, and never cleared here.
        /// </summary>
        public bool IsDirty { get; set; }

        public ICtcTransportEquipment WrappedEntity { get; private set; }

        /// <summary>
        /// Reads and writes the entity's SequenceNumber directly; a null sequence number reads as
        /// 0.
        /// </summary>
        public int Order
        {
            get { return WrappedEntity.SequenceNumber.GetValueOrDefault(); }
            set { WrappedEntity.SequenceNumber = value; }
        }

        /// <summary>
        /// Only the container number, seal number and applicable item number are checked. Seal and
        /// item lists, and the additional seal count, do not affect the result.
        /// </summary>
        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(ContainerIdentificationNumber) && string.IsNullOrEmpty(SealNumber) && string.IsNullOrEmpty(ApplicableItemNumber); }
        }

        public string SealNumber
        {
            get { return m_SealNumber; }
            set
            {
                m_SealNumber = value;
                OnPropertyChanged("SealNumber");
            }
        }

        public string ApplicableItemNumber
        {
            get { return m_ApplicableItemNumber; }
            set
            {
                m_ApplicableItemNumber = value;
                OnPropertyChanged("ApplicableItemNumber");
            }
        }

        public BindingList<AdditionalSealViewObject> AdditionalSeals { get; set; } = new BindingList<AdditionalSealViewObject>();

        public BindingList<ApplicableItemNumberViewObject> ApplicableItemNumbers { get; set; } = new BindingList<ApplicableItemNumberViewObject>();

        /// <summary>
        /// Writes straight through to the wrapped entity, unlike SealNumber and
        /// ApplicableItemNumber.
        /// </summary>
        public string ContainerIdentificationNumber
        {
            get { return WrappedEntity.ContainerIdentificationNumber; }
            set
            {
                WrappedEntity.ContainerIdentificationNumber = value;
                OnPropertyChanged("ContainerIdentificationNumber");
            }
        }

        /// <summary>
        /// Set by WrapEntity to the total seal count, including the first seal.
        /// </summary>
        public int NumberOfAdditionalSeals
        {
            get { return m_NumberOfAdditionalSeals; }
            set
            {
                m_NumberOfAdditionalSeals = value;
                OnPropertyChanged("NumberOfAdditionalSeals");
            }
        }

        /// <summary>
        /// Existing entries in AdditionalSeals and ApplicableItemNumbers are not cleared here, so
        /// this method is meant to run once per instance.
        /// </summary>
        public void WrapEntity(ICtcTransportEquipment domainObjectToWrap)
        {
            WrappedEntity = domainObjectToWrap;
            // Writing the field directly sets the count without raising PropertyChanged or marking
            // the object dirty. For example, an entity with 3 seals gives a count of 3.
            m_NumberOfAdditionalSeals = WrappedEntity.Seals.Count;

            if (WrappedEntity.Seals.Any())
            {
                // Assigning through the property raises PropertyChanged and sets IsDirty.
                // SealNumber takes the first seal with a non-empty identification number, or null
                // if every seal's number is empty.
                SealNumber = WrappedEntity.Seals.FirstOrDefault(x => !string.IsNullOrEmpty(x.IdentificationNumber))?.IdentificationNumber;
            }

            InitialiseAddtionalSeals();
            InitialiseApplicableItemNumbers();
        }

        /// <summary>
        /// Adds one entry per goods reference, in the entity's order, holding that reference's
        /// DeclarationGoodsItemNumber.
        /// </summary>
        private void InitialiseApplicableItemNumbers()
        {
            foreach (var goodsReference in WrappedEntity.GoodsReferences)
            {
                var newVo = new ApplicableItemNumberViewObject() { ItemNumber = goodsReference.DeclarationGoodsItemNumber };

                ApplicableItemNumbers.Add(newVo);
            }
        }

        private void InitialiseAddtionalSeals()
        {
            // Every seal after the first becomes an additional seal entry. For example, seals S1,
            // S2 and S3 give AdditionalSeals S2 and S3.
            foreach (var seal in WrappedEntity.Seals.Skip(1))
            {
                var newVo = new AdditionalSealViewObject() { AdditionalSeal = seal.IdentificationNumber };

                AdditionalSeals.Add(newVo);
            }
        }

        /// <summary>
        /// Replaces the contents in place instead of assigning a new list, so existing bindings to
        /// the same BindingList instance keep working. A single PropertyChanged is raised at the
        /// end, which also marks the object dirty.
        /// </summary>
        public void ReplaceApplicableItemNumbers(IList<ApplicableItemNumberViewObject> applicableItemNumberViewObjects)
        {
            ApplicableItemNumbers.Clear();

            foreach (var viewObject in applicableItemNumberViewObjects)
            {
                ApplicableItemNumbers.Add(viewObject);
            }

            OnPropertyChanged("ApplicableItemNumbers");
        }

        /// <summary>
        /// Works the same way as ReplaceApplicableItemNumbers, but for the additional seal list.
        /// </summary>
        public void ReplaceAdditionalSeals(IList<AdditionalSealViewObject> sealViewObjects)
        {
            AdditionalSeals.Clear();

            foreach (var viewObject in sealViewObjects)
            {
                AdditionalSeals.Add(viewObject);
            }

            OnPropertyChanged("AdditionalSeals");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // IsDirty is set before handlers run, so any handler already sees the object as dirty.
            IsDirty = true;

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
