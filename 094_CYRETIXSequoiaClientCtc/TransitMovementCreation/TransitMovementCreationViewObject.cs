// Written for the build: the view object of the new transit movement dialog (no file of the first commit holds it), from its
// presenter: the trader reference, the movement type (a CtcMovementType name) and the movement reference number it creates.
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementCreation
{
    public class TransitMovementCreationViewObject : INotifyPropertyChanged
    {
        private string m_TraderReference;
        private string m_MovementType;
        private string m_MovementReferenceNumber;

        public event PropertyChangedEventHandler PropertyChanged;

        public string TraderReference
        {
            get => m_TraderReference;
            set { m_TraderReference = value; OnPropertyChanged(nameof(TraderReference)); }
        }

        public string MovementType
        {
            get => m_MovementType;
            set { m_MovementType = value; OnPropertyChanged(nameof(MovementType)); }
        }

        public string MovementReferenceNumber
        {
            get => m_MovementReferenceNumber;
            set { m_MovementReferenceNumber = value; OnPropertyChanged(nameof(MovementReferenceNumber)); }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
