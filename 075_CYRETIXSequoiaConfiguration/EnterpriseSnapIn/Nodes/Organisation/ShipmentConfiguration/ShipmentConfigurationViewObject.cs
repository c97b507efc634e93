/*
 * Wraps an IShipmentEnterpriseConfiguration so WinForms data binding can edit it. Each property
 * reads and writes straight through to the wrapped entity and raises PropertyChanged by name,
 * which also sets IsDirty.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.ShipmentConfiguration
{
    public class ShipmentConfigurationViewObject : INotifyPropertyChanged
    {				
        public IShipmentEnterpriseConfiguration WrappedEntity { get; private set; }

        /// <summary>
        /// Every setter below sets this to true, even when it assigns the current value. Nothing in
        /// this class clears it, so a caller must reset it.
        /// </summary>
        public bool IsDirty { get; set; }

        public bool DefaultJobReferenceAsHouseReference
        {
            get { return WrappedEntity.DefaultJobReferenceAsHouseReference; }
            set
            {
                WrappedEntity.DefaultJobReferenceAsHouseReference = value;
                OnPropertyChanged("DefaultJobReferenceAsHouseReference");
            }

        }
        
        /// <summary>
        /// Nullable. When choosing a radio button, the view treats null like 8.
        /// </summary>
        public int? LengthOfJobReference
		{
            get { return WrappedEntity.LengthOfJobReference; }
            set
            {
                WrappedEntity.LengthOfJobReference = value;
                OnPropertyChanged("LengthOfJobReference");
            }
          
            
        }
        
		public string PaddingCharacter
		{
            get { return WrappedEntity.PaddingCharacter; }
            set
            {
                WrappedEntity.PaddingCharacter = value;
                OnPropertyChanged("PaddingCharacter");
            }
          
            
        }
		
        public ShipmentConfigurationViewObject(IShipmentEnterpriseConfiguration realDomainObject)
		{
			WrappedEntity = realDomainObject;
		}
		
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // The flag is set before listeners run, so a PropertyChanged handler already sees
            // IsDirty as true.
            IsDirty = true;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
    }
    
}
