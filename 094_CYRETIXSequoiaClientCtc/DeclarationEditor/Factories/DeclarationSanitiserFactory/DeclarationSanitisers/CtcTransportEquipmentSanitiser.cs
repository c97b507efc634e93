/*
 * Rebuilds the seals and goods references on each transport equipment entity from the values its
 * view object holds. Sanitise walks every transport equipment view object, clears the wrapped
 * entity's Seals and GoodsReferences, and refills them with new entities made by the injected
 * IDomainEntitiesProvider. The main seal number comes first and the additional seals follow, all
 * on one running sequence. Blank seals and null item numbers are skipped and use up no sequence
 * number. The sanitiser has Priority 200 and reports true for ExecuteSanitiserWhenValidating.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory.DeclarationSanitisers
{
    public class CtcTransportEquipmentSanitiser : ICtcDeclarationSanitiser
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        public int Priority => 200;
        public bool ExecuteSanitiserWhenValidating => true;

        public CtcTransportEquipmentSanitiser(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Sanitise(CtcDeclarationViewObject viewObjectToSanitise)
        {
            foreach (var ctcTransportEquipmentViewObject in viewObjectToSanitise.TransportEquipment)
            {
                var wrappedTransportEquipment = ctcTransportEquipmentViewObject.WrappedEntity;
                SanitiseSeals(wrappedTransportEquipment, ctcTransportEquipmentViewObject);
                SanitiseApplicableItemNumbers(wrappedTransportEquipment, ctcTransportEquipmentViewObject);
            }
        }

        private void SanitiseApplicableItemNumbers(ICtcTransportEquipment wrappedTransportEquipment, CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject)
        {
            // Clearing first means a second run replaces the goods references instead of appending
            // copies to them.
            wrappedTransportEquipment.GoodsReferences.Clear();
                // The pre-increment makes numbering start at 1, and only non-null item numbers use
                // a number, so view items [5, null, 7] become references (1, 5) and (2, 7).
                var orderOfIssue = 0;
                foreach (var applicableItemNumberViewObject in ctcTransportEquipmentViewObject.ApplicableItemNumbers)
                {
                    ICtcGoodsReference ctcGoodsReferenceDomainObject;
                    if (applicableItemNumberViewObject.ItemNumber != null)
                    {
                        ctcGoodsReferenceDomainObject = CreateNewCtcGoodsReferenceDomainObject(applicableItemNumberViewObject.ItemNumber, ++orderOfIssue);
                        wrappedTransportEquipment.GoodsReferences.Add(ctcGoodsReferenceDomainObject);
                    }
                }
            }

        private ICtcGoodsReference CreateNewCtcGoodsReferenceDomainObject(int? itemNumber,int itemOrder)
        {
            var ctcGoodsReferenceDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
            ctcGoodsReferenceDomainObject.SequenceNumber = itemOrder;
            ctcGoodsReferenceDomainObject.DeclarationGoodsItemNumber = itemNumber;
            return ctcGoodsReferenceDomainObject;
        }

        private  void SanitiseSeals(ICtcTransportEquipment wrappedTransportEquipment, CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject)
        {
            // Seals are cleared for the same reason, so repeated runs never duplicate them.
            wrappedTransportEquipment.Seals.Clear();
            var orderNumber = 0;
            // A seal number made only of whitespace counts as blank, and a kept value is stored
            // trimmed, so " AB1 " becomes "AB1" with sequence 1.
            if (!string.IsNullOrEmpty(ctcTransportEquipmentViewObject.SealNumber?.Trim()))
            {
                var ctcSealDomainObject = CreateNewCtcSealDomainObject(ctcTransportEquipmentViewObject.SealNumber.Trim(),++orderNumber);
                wrappedTransportEquipment.Seals.Add(ctcSealDomainObject);
            }

            // orderNumber is 1 if a main seal was added and 0 if not, so the additional seals
            // carry on from there, for example 2 and 3 after a main seal.
            SanitiseAdditionalSealsViewObject(ctcTransportEquipmentViewObject, orderNumber, wrappedTransportEquipment);
        }

        private void SanitiseAdditionalSealsViewObject(CtcTransportEquipmentViewObject ctcTransportEquipmentViewObject, int sealOrder, ICtcTransportEquipment wrappedTransportEquipment)
        {
            foreach (var item in ctcTransportEquipmentViewObject.AdditionalSeals)
            {
                if (!string.IsNullOrEmpty(item.AdditionalSeal?.Trim()))
                {
                    // sealOrder is an int passed by value, so incrementing it changes only the
                    // numbering inside this loop.
                    var orderNumber = ++sealOrder;
                    var ctcSealDomainObject = CreateNewCtcSealDomainObject(item.AdditionalSeal.Trim(), orderNumber);
                    wrappedTransportEquipment.Seals.Add(ctcSealDomainObject);
                }
            }
        }

        private ICtcSeal CreateNewCtcSealDomainObject(string sealNumber,int orderNumber)
        {
            var ctcSealDomainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
            ctcSealDomainObject.SequenceNumber = orderNumber;
            ctcSealDomainObject.IdentificationNumber = sealNumber;

            return ctcSealDomainObject;
        }
    }
}
