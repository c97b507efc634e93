using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories.UnloadingRemarksSanitisers
{
    /// <summary>
    ///     Sanitiser which sanitises <see cref="CtcTransportEquipmentViewObject" /> in a
    ///     <see cref="CtcUnloadingRemarksViewObject" />
    ///     before serialising back to domain. For example, where the domain object has a list of seals the sanitiser
    ///     collates the comma separated seal list in the view object into individual Seal references in the domain object.
    /// </summary>
    public class UnloadingRemarksCtcTransportEquipmentSanitiser : ICtcUnloadingRemarksSanitiser
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        ///     Priority from 0-1000 where 0 executed first and 1000 is executed last. Default value is 150, which sits above the
        ///     baseline sanitisation that is done at priority 100.
        /// </summary>
        public int Priority
        {
            get { return 100; }
        }

        /// <summary>
        ///     Flags if the santitiser is executed by default during validation. When set to true, if santitation is triggered
        ///     against a ViewObject during any validation (including non view specific ie form validation) - the sanitiser will
        ///     be executed against the ViewObject passed to the sanitation method.
        ///     When false, the sanitiser will only be executed for sanitisation on Save and Sanitise functions.
        /// </summary>
        public bool ExecuteSanitiserWhenValidating
        {
            get { return true; }
        }

        /// <summary>
        ///     Construct the sanitiser from the parameters.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        ///     Provider used to get new instances of the actual domain objects being
        ///     sanitised back into.
        /// </param>
        public UnloadingRemarksCtcTransportEquipmentSanitiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        ///     Implementation of ICtcUnloadingRemarksSanitiser. Sanitised the
        ///     <see cref="viewObjectToSanitise" />
        /// </summary>
        /// <param name="viewObjectToSanitise">The viewObject containing the wrapped entity to sanitise.</param>
        public void Sanitise(CtcUnloadingRemarksViewObject viewObjectToSanitise)
        {
            foreach (var transitEquipmentViewObject in viewObjectToSanitise.ActualTransportEquipment)
            {
                var wrappedTransportEquipment = transitEquipmentViewObject.WrappedEntity;

                // Build the Domain Cursor reference for seals 
                SanitiseSeals(wrappedTransportEquipment, transitEquipmentViewObject);
                SanitiseApplicableItemNumbers(wrappedTransportEquipment, transitEquipmentViewObject);
            }
        }

        private void SanitiseSeals(ICtcTransportEquipment wrappedTransportEquipment,
            CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject)
        {
            wrappedTransportEquipment.Seals.Clear();

            var sealOrder = 0;

            // Create the Seals for the transport equipment View object
            if (!string.IsNullOrEmpty(ctcTransportEquipmentViewObject.SealNumber?.Trim()))
            {
                var newCtcSealDomainObject = CreateNewCtcSealDomainObject(
                    ctcTransportEquipmentViewObject.SealNumber.Trim(),
                    ++sealOrder);

                wrappedTransportEquipment.Seals.Add(newCtcSealDomainObject);
            }

            SanitiseAdditionalSealsViewObject(ctcTransportEquipmentViewObject, sealOrder, wrappedTransportEquipment);
        }

        private void SanitiseApplicableItemNumbers(ICtcTransportEquipment wrappedTransportEquipment,
            CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject)
        {
            wrappedTransportEquipment.GoodsReferences.Clear();
            var placeInCollection = 0;
            foreach (var itemNumber in ctcTransportEquipmentViewObject.ApplicableItemNumbers)
            {
                if (itemNumber.ItemNumber == null) continue;
                var newGoodsReferenceForItemNumber =
                    CreateNewCtcGoodsReferenceDomainObject(itemNumber.ItemNumber, ++placeInCollection);
                wrappedTransportEquipment.GoodsReferences.Add(newGoodsReferenceForItemNumber);
            }
        }

        private ICtcGoodsReference CreateNewCtcGoodsReferenceDomainObject(int? itemNumber, int itemOrder)
        {
            var newCtcGoodsReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
            newCtcGoodsReference.SequenceNumber = itemOrder;
            newCtcGoodsReference.DeclarationGoodsItemNumber = itemNumber;
            return newCtcGoodsReference;
        }

        private void SanitiseAdditionalSealsViewObject(CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject,
            int sealOrder, ICtcTransportEquipment wrappedTransportEquipment)
        {
            foreach (var additionalSeal in ctcTransportEquipmentViewObject.AdditionalSeals)
            {
                if (string.IsNullOrEmpty(additionalSeal.AdditionalSeal?.Trim())) continue;

                var newCtcSealDomainObject = CreateNewCtcSealDomainObject(additionalSeal.AdditionalSeal.Trim(),
                    ++sealOrder);

                wrappedTransportEquipment.Seals.Add(newCtcSealDomainObject);
            }
        }

        private ICtcSeal CreateNewCtcSealDomainObject(string sealNumber, int orderNumber)
        {
            var newCtcSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
            newCtcSeal.SequenceNumber = orderNumber;
            newCtcSeal.IdentificationNumber = sealNumber;
            return newCtcSeal;
        }
    }
}
