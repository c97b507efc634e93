/*
 * Bindable state of the deletion dialog: the radio selection index, the two text values and a
 * three-state superseded flag derived from the index. Only SelectedReasonForDeletion raises
 * PropertyChanged. The object listens to its own event to keep IsDeclarationSuperseded in step
 * with the index.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog
{
    public class RequestDeletionViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// -1 means nothing is selected yet. IsDeclarationSuperseded stays null until the setter
        /// runs.
        /// </summary>
        private int m_SelectedReasonForDeletion = -1;
        public string ReasonForDeletion { get; set; }
        public string SupersedingMovementReferenceNumber { get; set; }
        public bool? IsDeclarationSuperseded { get; set; }

        public int SelectedReasonForDeletion
        {
            get => m_SelectedReasonForDeletion;
            set
            {
                m_SelectedReasonForDeletion = value;
                PropertyChanged?.Invoke( this , new PropertyChangedEventArgs(nameof(SelectedReasonForDeletion)) );
            }
        }

        public RequestDeletionViewObject()
        {
            // Removing the handler before adding it keeps it from being attached twice.
            PropertyChanged -= OnPropertyChanged;
            PropertyChanged += OnPropertyChanged;
        }

        private void OnPropertyChanged( object sender , PropertyChangedEventArgs e )
        {
            if ( !e.PropertyName.Equals(nameof(SelectedReasonForDeletion)) )
            {
                return;
            }
            // For example, selecting Yes sets the index to 1 and gives true, 0 gives false, and -1
            // or any other value gives null.
            switch ( SelectedReasonForDeletion )
            {
                case 0 :
                    IsDeclarationSuperseded = false;
                    break;
                case 1 :
                    IsDeclarationSuperseded = true;
                    break;
                default:
                    IsDeclarationSuperseded = null;
                    break;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
