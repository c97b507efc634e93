/*
 * Wraps a place-of-loading entity as bindable string properties with change notification.
 * UnLocation, GoodsLocationName and GoodsLocationCountry read and write the entity's UNLocode,
 * Location and Country. Their getters return an empty string when the entity or its value is null.
 * PlaceOfActionSummary is kept only in this object and never written to the entity. Each setter
 * raises PropertyChanged with a name that must match the property name the view binds to.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.PlaceOfAction
{
    public class CtcPlaceOfActionViewObject : INotifyPropertyChanged
    {
        #region Private Fields
        private string m_PlaceOfActionSummary;
        #endregion

        /// <summary>
        /// Exposes the wrapped entity itself, so changes made through the setters can be read from
        /// it directly.
        /// </summary>
        public ICtcPlaceOfLoading WrappedEntity => m_WrappedEntity;

        private readonly ICtcPlaceOfLoading m_WrappedEntity;

        public CtcPlaceOfActionViewObject(ICtcPlaceOfLoading ctcPlaceOfLoading, PlaceOfActionTypeEnum placeOfActionType)
        {
            // Fixed at construction and read-only afterwards.
            PlaceOfActionType = placeOfActionType; 
            m_WrappedEntity = ctcPlaceOfLoading;
        }

        #region Public Properties

        /// <summary>
        /// Gets the place of action type.
        /// </summary>
        public PlaceOfActionTypeEnum PlaceOfActionType { get; }

        public string PlaceOfActionSummary
        {
            get { return m_PlaceOfActionSummary; }
            set
            {
                m_PlaceOfActionSummary = value;
                OnPropertyChanged("PlaceOfActionSummary");
            }
        }

        public string UnLocation
        {
            get { return m_WrappedEntity?.UNLocode ?? string.Empty; }
            set
            {
                // The setter dereferences the entity directly, so unlike the getter it needs a
                // non-null wrapped entity.
                m_WrappedEntity.UNLocode = value;
                OnPropertyChanged("UnLocation");
            }            
        }        

        public string GoodsLocationName
        {
            get { return m_WrappedEntity?.Location ?? string.Empty; }
            set
            {
                m_WrappedEntity.Location = value;
                OnPropertyChanged("GoodsLocationName");
            }
        }

        public string GoodsLocationCountry
        {
            get { return m_WrappedEntity?.Country ?? string.Empty; }
            set
            {
                m_WrappedEntity.Country = value;
                OnPropertyChanged("GoodsLocationCountry");
            }
        }
        #endregion

        /// <summary>
        /// WinForms bindings listen for this event and refresh the bound editor whose property name
        /// matches the name raised.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
