/*
 * Wraps a TIR holder entity, exposing its account id and identification number with change
 * notification. It also provides a party view object built from the holder's party information.
 * Both scalar properties read and write the entity directly. Unlike
 * HolderOfTransitProcedureViewObject, it does not forward change events from the party object.
 */
using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class TirHolderViewObject : INotifyPropertyChanged
    {
        public ICtcTirHolder WrappedEntity { get; private set; }

        public Guid? AssociatedAccountId
        {
            get { return WrappedEntity.AssociatedAccountId; }
            set
            {
                WrappedEntity.AssociatedAccountId = value;
                OnPropertyChanged("AssociatedAccountId");
            }
        }

        public string TirHolderIdentificationNumber
        {
            get { return WrappedEntity.TirHolderIdentificationNumber; }
            set
            {
                WrappedEntity.TirHolderIdentificationNumber = value;
                OnPropertyChanged("TirHolderIdentificationNumber");
            }
        }

        public CtcPartyViewObject Party { get; set; }

        public TirHolderViewObject(ICtcTirHolder tirHolder)
        {
            WrappedEntity = tirHolder;
            // This writes the entity's own value back through the setter. No handler can be
            // subscribed yet, so the raised event reaches nobody unless a derived class overrides
            // OnPropertyChanged.
            TirHolderIdentificationNumber = tirHolder.TirHolderIdentificationNumber;
            // No PropertyChanged subscription is made here, so changes inside Party are not
            // reported by this object.
            Party = new CtcPartyViewObject(tirHolder.PartyInformation);
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
