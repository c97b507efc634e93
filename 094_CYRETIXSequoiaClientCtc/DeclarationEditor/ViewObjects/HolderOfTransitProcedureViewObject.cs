/*
 * Wraps a TIR holder entity for the holder of transit procedure section. It exposes the holder's
 * identification number and a party view object built from the holder's party information. Changes
 * raised by the party view object are re-raised from this object under the same property name.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
    public class HolderOfTransitProcedureViewObject
    {
        private readonly ICtcTirHolder m_WrappedEntity;

        public string TirHolderIdentificationNumber
        {
            // Returns string.Empty when the wrapped entity or its identification number is null,
            // so bound controls never receive null.
            get { return m_WrappedEntity?.TirHolderIdentificationNumber ?? string.Empty; }
            set
            {
                m_WrappedEntity.TirHolderIdentificationNumber = value;
                OnPropertyChanged("TirHolderIdentificationNumber");
            }
        }

        public CtcPartyViewObject HolderOfTransitProcedureParty { get; set; }

        /// <summary>
        /// The holder must not be null, because its PartyInformation is read here to build the
        /// party view object.
        /// </summary>
        public HolderOfTransitProcedureViewObject(ICtcTirHolder ctcTirHolder)
        {
            m_WrappedEntity = ctcTirHolder;
            HolderOfTransitProcedureParty = new CtcPartyViewObject(m_WrappedEntity.PartyInformation);
            HolderOfTransitProcedureParty.PropertyChanged += OnChildPropertyChanged;
        }

        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The child's property name is forwarded unchanged, so a listener cannot tell whether
            // a change came from the party or from this object.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        /// <summary>
        /// Public, so code outside this class can raise a change notification for any property
        /// name.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
