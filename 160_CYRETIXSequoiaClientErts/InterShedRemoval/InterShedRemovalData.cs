/*
 * Holds the display and input values for moving one inventory consignment to another shed. The
 * constructor copies the consignment's fields from an ErtsInventory once. After that, only NewShed
 * and SelectedShed change, and each raises PropertyChanged so a bound view refreshes.
 * ShedDescription is computed from the selected shed and is announced whenever that shed changes.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Common.EntityModel;
using FensaFen.Util;

namespace CYRETIX.Sequoia.Client.Erts.InterShedRemoval
{
    public class InterShedRemovalData : INotifyPropertyChanged
    {
        private string m_NewShed;
        private Shed m_SelectedShed;

        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "Not applicable to this scenario" )]
        public string ConsignmentShed { get; set; }

        public string Master { get; set; }

        public string House { get; set; }

        public string Split { get; set; }

        public int? Npx { get; set; }

        [MaxTextLength( 3 )]
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings", Justification = "Not applicable to this scenario" )]
        public string NewShed
        {
            get { return m_NewShed; }
            set
            {
                m_NewShed = value;
                RaisePropertyChangedNotification( this.GetMemberName( x => x.NewShed ) );
            }
        }

        public Shed SelectedShed
        {
            get { return m_SelectedShed; }
            set
            {
                m_SelectedShed = value;
                RaisePropertyChangedNotification( this.GetMemberName( x => x.SelectedShed ) );
                // ShedDescription has no backing field or setter, so this notification is the only
                // way a bound view learns its value changed.
                RaisePropertyChangedNotification( this.GetMemberName( x => x.ShedDescription ) );
            }
        }

        public string ShedDescription
        {
            get
            {
                // Gives an empty string when no shed is selected, so the view shows a blank name
                // instead of failing.
                return m_SelectedShed.IsBusinessObjectNull() ? string.Empty : m_SelectedShed.Name;
            }
        }

        public InterShedRemovalData( ErtsInventory inventoryRecord )
        {
            // Joins role and port code with one space, for example "A" and "LHR" give "A LHR".
            ConsignmentShed = string.Format( "{0} {1}", inventoryRecord.Badge.Role, inventoryRecord.Badge.UnLocation.IataPortCode );
            Master = inventoryRecord.AirWaybillMasterFull;
            House = inventoryRecord.AirWaybillHouse;
            Split = inventoryRecord.AirWaybillSplitReference;
            // A missing expected piece count becomes 0, so Npx is never null after construction.
            Npx = inventoryRecord.PiecesExpected.HasValue ? inventoryRecord.PiecesExpected.Value : 0;
        }

        private void RaisePropertyChangedNotification( string propName )
        {
            // The event is null when nothing has subscribed, so raising it unchecked would throw.
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( propName ) );
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
