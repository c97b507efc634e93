/*
 * Wraps an air waybill batch entity for data binding. The first and last number, count and carrier
 * lookup properties read and write through to the wrapped entity, while the carrier and prefix
 * display names live only in this object. Every setter goes through OnPropertyChanged, which
 * raises PropertyChanged and sets IsDirty for all names except "AirCarrier" and
 * "AirCarrierPrefix". Validate asks the entity for its errors while IsValidated is false, stores
 * them with IsValid, and announces the IsValid change on the UI context when one is given.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillStock
{
	public class AirWaybillStockBatchViewObject: INotifyPropertyChanged
	{
		private string m_AirCarrierDisplayName;
		private string m_AirWaybillPrefixDisplayName;

		public IAirWaybillBatch WrappedEntity { get; set;}
		
		public bool IsDirty { get; set; }

		public List<IValidationError> ValidationErrors { get; set; }

		/// <summary>
		/// Holds the boxed bool that Validate computes and stays null until Validate has run with
		/// IsValidated false.
		/// </summary>
		public object IsValid { get; set; }

		public bool IsValidated { get; set; }

		public string FirstAirWaybillNumber
		{
			get { return WrappedEntity.FirstAirWaybillNumber; }
			set
			{
				WrappedEntity.FirstAirWaybillNumber = value;
				OnPropertyChanged("FirstAirWaybillNumber");
			}
		}

		public string LastAirWaybillNumber
		{
			get { return WrappedEntity.LastAirWaybillNumber; }
			set
			{
				WrappedEntity.LastAirWaybillNumber = value;
				OnPropertyChanged("LastAirWaybillNumber");
			}
		}

		public int? NumberOfAirWaybills
		{
			get { return WrappedEntity.NumberOfAirWaybills; }
			set
			{
				WrappedEntity.NumberOfAirWaybills = value;
				OnPropertyChanged("NumberOfAirWaybills");
			}
		}

		public string AirWaybillPrefixDisplayName
		{
			get { return m_AirWaybillPrefixDisplayName; }
			set
			{
				m_AirWaybillPrefixDisplayName = value;
				OnPropertyChanged("AirWaybillPrefixDisplayName");
			}
		}

		/// <summary>
		/// Shares its field with AirWaybillPrefixDisplayName. Its setter notifies under
		/// "AirCarrierPrefix", a name OnPropertyChanged exempts from dirty marking, so writing here
		/// updates the shared value without setting IsDirty.
		/// </summary>
		public string AirWaybillPrefix
		{
			get { return m_AirWaybillPrefixDisplayName; }
			set
			{
				m_AirWaybillPrefixDisplayName = value;
				OnPropertyChanged("AirCarrierPrefix");
			}
		}

		public string AirCarrierDisplayName
		{
			get { return m_AirCarrierDisplayName; }
			set
			{
				m_AirCarrierDisplayName = value;
				OnPropertyChanged("AirCarrierDisplayName");
			}
		}

		/// <summary>
		/// Alias over the same field as AirCarrierDisplayName; the "AirCarrier" notification is
		/// exempt from dirty marking, so setting it leaves IsDirty alone.
		/// </summary>
		public string AirCarrier
		{
			get { return m_AirCarrierDisplayName; }
			set
			{
				m_AirCarrierDisplayName = value;
				OnPropertyChanged("AirCarrier");
			}
		}


		public IAirCarrierLookup AirCarrierLookup
		{
			get { return WrappedEntity.Carrier; }
			set
			{
				WrappedEntity.Carrier = value;
				OnPropertyChanged("AirCarrierLookup");
			}
		}

		public AirWaybillStockBatchViewObject(IAirWaybillBatch domainObject)
		{
			WrappedEntity = domainObject;
		}


		protected virtual void OnPropertyChanged(string propertyName)
		{
			// IsDirty is only ever set to true here; this method never resets it.
			if (propertyName != "AirCarrier" && propertyName != "AirCarrierPrefix")
				IsDirty = true;

			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			// When IsValidated is already true, whatever ValidationErrors currently holds is
			// returned without asking the entity again.
			if (!IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				IsValid = !ValidationErrors.Any();
				if (PropertyChanged != null)
				{
					// With a UI context, the IsValid notification is queued through
					// SafeInvokeAsync so that bound controls hear it on their own thread. Without
					// one, it is raised synchronously on the calling thread.
					if (uiContext != null)
					{
						uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					}
					else
					{
						PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
					}
				}
			}
			return ValidationErrors;
		}
	}
}
