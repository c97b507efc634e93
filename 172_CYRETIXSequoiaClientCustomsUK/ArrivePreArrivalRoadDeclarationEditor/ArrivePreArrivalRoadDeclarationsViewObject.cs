namespace CYRETIX.Sequoia.Client.Customs.UK.ArrivePreArrivalRoadDeclarationEditor
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Server.Client.DeclarationService;

    /// <summary>
    /// The view object to be passed initially to the view.
    /// </summary>
    public class ArrivePreArrivalRoadDeclarationsViewObject : INotifyPropertyChanged
    {
        #region Fields

        private ICountryLookup m_TransportCountry;
        private string m_TransportCountryDisplayValue;
        private string m_TransportId;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ArrivePreArrivalRoadDeclarationsViewObject"/> class.
        /// </summary>
        /// <param name="unarrivedRoadDeclarations">The declarations that are not arrived yet.</param>
        public ArrivePreArrivalRoadDeclarationsViewObject(
            IList<UnarrivedRoadDeclaration> unarrivedRoadDeclarations)
        {
            UnarrivedRoadDeclarations = unarrivedRoadDeclarations;
        }

        #region Properties

        /// <summary>
        /// Gets the declarations to be updated to Arrived.
        /// </summary>
        public IList<UnarrivedRoadDeclaration> UnarrivedRoadDeclarations { get; }

        /// <summary>
        /// Gets or sets the country that the transport worked through.
        /// </summary>
        public ICountryLookup TransportCountry
        {
            get
            {
                return m_TransportCountry;
            }

            set
            {
                m_TransportCountry = value;
                TransportCountryDisplayValue = m_TransportCountry?.IsoCode;
                OnPropertyChanged(nameof(TransportCountry));
            }
        }

        /// <summary>
        /// Gets or sets the transport country display value.
        /// </summary>
        /// <value>The transport country display value.</value>
        public string TransportCountryDisplayValue
        {
            get
            {
                return m_TransportCountryDisplayValue;
            }

            set
            {
                m_TransportCountryDisplayValue = value;
                if (string.IsNullOrEmpty(value?.Trim()))
                {
                    m_TransportCountry = null;
                }

                OnPropertyChanged(nameof(TransportCountryDisplayValue));
            }
        }

        /// <summary>
        /// Gets or sets the transport id.
        /// </summary>
        public string TransportId
        {
            get
            {
                return m_TransportId;
            }

            set
            {
                m_TransportId = value;
                OnPropertyChanged(nameof(TransportId));
            }
        }

        #endregion
        /// <summary>
        /// Protected method to raises the PropertyChanged event when the property value changes.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
