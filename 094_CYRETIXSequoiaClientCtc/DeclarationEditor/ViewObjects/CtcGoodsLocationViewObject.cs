/*
 * Edits a goods location by writing each field straight to the wrapped entity and raising
 * PropertyChanged. It also exposes a derived GoodsLocationSummary text, and several setters raise
 * a change for GoodsLocationSummary as well. Operator and contact data go through an
 * EconomicOperatorViewObject over the same entity. Changes from that object are re-raised here and
 * set IsDirty, while this class's own edits do not.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects
{
	public class CtcGoodsLocationViewObject : INotifyPropertyChanged {

		public bool IsDirty { get; set; }
		public ICtcGoodsLocation WrappedEntity { get; private set; }

		/// <summary>
		/// Computed on every read, so bound displays only refresh it when a GoodsLocationSummary
		/// change is raised.
		/// </summary>
		public string GoodsLocationSummary
		{
            get { return GetGoodsLocationSummary(); }
		}

	    public string LocationType {
			get { return WrappedEntity.LocationType; }
			set {
				WrappedEntity.LocationType = value;
				OnPropertyChanged("LocationType");
			}
		}

	    /// <summary>
	    /// Created empty with each instance. The list reference cannot be replaced; only its
	    /// contents can change.
	    /// </summary>
	    public IList<GoodsLocationTypeViewObject> AvailalbeGoodsLocationTypes { get; } = new List<GoodsLocationTypeViewObject>();

		private string m_LocationType;
        /// <summary>
        /// Backed by its own field rather than the entity, so it reads null until set even if the
        /// entity already has a location type. Setting it writes through LocationType, which raises
        /// "LocationType", and then raises "GoodsLocationSummary".
        /// </summary>
        public string SelectedLocationType
        {
			get { return m_LocationType; }
			set {
				m_LocationType = value;

				LocationType = value;

                OnPropertyChanged("GoodsLocationSummary");
			}
		}

		public string IdentificationQualifier { get
		    {
		        return WrappedEntity.IdentificationQualifier;
		    }
            set
		    {
                WrappedEntity.IdentificationQualifier = value;
                OnPropertyChanged("IdentificationQualifier");
            }
		}

        private string m_IdentificationQualifier;
		/// <summary>
		/// Follows the same pattern as SelectedLocationType: the field is separate from the entity,
		/// and setting it writes IdentificationQualifier before raising the summary change.
		/// </summary>
		public string SelectedLocationQualifer
		{
            get { return m_IdentificationQualifier; }
		    set
		    {
                m_IdentificationQualifier = value;

                IdentificationQualifier = value;
                OnPropertyChanged("GoodsLocationSummary");
            }
		}

		public IList<GoodsLocationQualifierViewObject> AvailalbeGoodsLocationQualiferies { get; } = new List<GoodsLocationQualifierViewObject>();

		public string AuthorisationNumber { get {
		        return WrappedEntity.AuthorisationNumber;
		    }
            set
		    {
                WrappedEntity.AuthorisationNumber = value;
                OnPropertyChanged("AuthorisationNumber");
                OnPropertyChanged("GoodsLocationSummary");
            }
		}
		public string AdditionalIdentifier { get {
		        return WrappedEntity.AdditionalIdentifier;
		    }
            set
		    {
                WrappedEntity.AdditionalIdentifier = value;
                OnPropertyChanged("AdditionalIdentifier");
            }
		}

		public string UNLocode { get {
		        return WrappedEntity.UNLocode;
		    }
            set
		    {
                WrappedEntity.UNLocode = value;
                OnPropertyChanged("UNLocode");
                OnPropertyChanged("GoodsLocationSummary");
            }
		}

		public string CustomsOfficeReferenceNumber { get {
		        return WrappedEntity.CustomsOfficeReferenceNumber;
		    }
            set
		    {
                WrappedEntity.CustomsOfficeReferenceNumber = value;
                OnPropertyChanged("CustomsOfficeReferenceNumber");
                OnPropertyChanged("GoodsLocationSummary");
            }
		}

	    public string Latitude {
			get { return WrappedEntity.Latitude; }
			set {
				WrappedEntity.Latitude = value;
				OnPropertyChanged("Latitude");
			}
		}

	    public string Longitude {
			get { return WrappedEntity.Longitude; }
			set {
				WrappedEntity.Longitude = value;
				OnPropertyChanged("Longitude");
			}
		}

		public EconomicOperatorViewObject EconomicOperator { get; set; }

		public CtcGoodsLocationViewObject(ICtcGoodsLocation ctcGoodsLocation) {

            WrappedEntity = ctcGoodsLocation;
            // The economic operator view object wraps this same goods-location entity, so its
            // edits and the edits made here land on one object.
            EconomicOperator = new EconomicOperatorViewObject(ctcGoodsLocation);

		    EconomicOperator.PropertyChanged += OnChildPropertyChanged;
        }

		/// <summary>
		/// Joins LocationType and IdentificationQualifier with no separator, adds a space, then
		/// adds AuthorisationNumber if it is non-empty, otherwise UNLocode. For example, type "A",
		/// qualifier "B", no authorisation number and UNLocode "CCCCC" give "AB CCCCC". Null parts
		/// append nothing, so an all-empty location yields a single space.
		/// </summary>
		private string GetGoodsLocationSummary() {

			var goodsLocationSummary = new StringBuilder();

            goodsLocationSummary.Append(LocationType);
            goodsLocationSummary.Append(IdentificationQualifier);

		    goodsLocationSummary.Append(" ");

            goodsLocationSummary.Append(!string.IsNullOrEmpty(AuthorisationNumber) ? AuthorisationNumber : UNLocode);

			return goodsLocationSummary.ToString();
		}

        private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes coming from the economic operator or its contact set IsDirty.
            // OnPropertyChanged below leaves it untouched.
            IsDirty = true;

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
        }

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
	}
}
