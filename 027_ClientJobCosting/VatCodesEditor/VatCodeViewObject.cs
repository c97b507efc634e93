/*
 * Adapts a VAT code entity for editor data binding, with properties that read and write the entity
 * directly and a VatRates list holding one VatRateViewObject wrapper per rate. WrapEntity must run
 * first, because those properties dereference the wrapped entity. Real changes raise
 * PropertyChanged and set IsDirty. WrapEntity clears IsDirty after notifying every property.
 * Validate runs the entity's own validation and reports the result through IsValid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;

namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
	public class VatCodeViewObject: IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
	{
		readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		IVatCode m_WrappedEntity;

		/// <summary>
		/// VatRates is a public field rather than a property, so UpdateAllProperties never raises a
		/// notification for it. Rows are added only by WrapEntity and AddVatRate.
		/// </summary>
		public BindingList<VatRateViewObject> VatRates;
	
		public bool IsDirty { get; set; }

		public ISequoiaEntity WrappedEntity
		{
			get { return m_WrappedEntity; }
		}

		public string Code
		{
			get { return m_WrappedEntity.Code; }
			set
			{
				// An equal value returns early, so rebinding the same text neither raises
				// PropertyChanged nor sets IsDirty.
				if ( value == m_WrappedEntity.Code )
					return;

				m_WrappedEntity.Code = value; 
				OnPropertyChanged( Utilities.GetMemberName<VatCodeViewObject>( x => x.Code ) );
			}
		}

		public string Description
		{
			get { return m_WrappedEntity.Description; }
			set
			{
				if( value == m_WrappedEntity.Description )
					return;

				m_WrappedEntity.Description = value;
				OnPropertyChanged( Utilities.GetMemberName<VatCodeViewObject>( x => x.Description ) );
			}
		}

		public string AccountsCode
		{
			get { return m_WrappedEntity.AccountsCode; }
			set
			{
				if( value == m_WrappedEntity.AccountsCode )
					return;

				m_WrappedEntity.AccountsCode = value;
				OnPropertyChanged( Utilities.GetMemberName<VatCodeViewObject>( x => x.AccountsCode ) );
			}
		}

		public DateTime ValidFrom
		{
			get { return m_WrappedEntity.ValidFrom; }
			set
			{
				if( value == m_WrappedEntity.ValidFrom )
					return;

				m_WrappedEntity.ValidFrom = value;
				OnPropertyChanged( Utilities.GetMemberName<VatCodeViewObject>( x => x.ValidFrom ) );
			}
		}
		public DateTime? ValidTo
		{
			get { return m_WrappedEntity.ValidTo; }
			set
			{
				if ( value == m_WrappedEntity.ValidTo )
					return;

				m_WrappedEntity.ValidTo = value;
				OnPropertyChanged( Utilities.GetMemberName<VatCodeViewObject>( x => x.ValidTo ) );
			}
		}

		public bool? IsValid { get; set; }
		public bool IsValidated { get; set; }
		public IList<IValidationError> ValidationErrors { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		public VatCodeViewObject( IDomainEntitiesProvider domainEntitiesProvider )
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			VatRates = new BindingList<VatRateViewObject>();
		}

		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			// The errors are recomputed only while IsValidated is false. Otherwise the stored
			// ValidationErrors list is returned as it is.
			if(! IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				IsValid = !ValidationErrors.Any();

				// IsValid is raised directly rather than through OnPropertyChanged, so validating
				// never marks the object dirty. When a uiContext is given, it dispatches the
				// event. Without one, the event fires on the calling thread.
				if (PropertyChanged != null)
				{
					if (uiContext != null)
					{
						uiContext.SafeInvokeAsync( 
													x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					}
					else
					{
						PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
					}
				}
			}
			return ValidationErrors;
		}

		public void WrapEntity(IVatCode vatCodeToWrap)
		{
			m_WrappedEntity = vatCodeToWrap;

			// This raises PropertyChanged for each public instance property so bound controls
			// refresh. Each of those calls sets IsDirty, so the reset to false must stay last.
			UpdateAllProperties();

			foreach (var vatRate in vatCodeToWrap.VatCodeRates)
			{
				CreateVatRateViewObject(vatRate);
			}

			IsDirty = false;
		}

		public void AddVatRate()
		{
			var vatRate = m_DomainEntitiesProvider.CreateSequoiaEntity<IVatCodeRate>();
			// A new rate starts valid from the current local time. It is added to the entity's
			// rate collection before its wrapper is built, which keeps the two lists in step.
			vatRate.ValidFrom = DateTime.Now;

			m_WrappedEntity.VatCodeRates.Add(vatRate);

			CreateVatRateViewObject(vatRate);
		}

		private void CreateVatRateViewObject(IVatCodeRate vatCodeRate)
		{
			var vatRateViewObject = new VatRateViewObject();
			// Parent is set to the wrapped VAT code before the rate is wrapped. ResetBindings then
			// tells bound lists to refresh completely.
			vatCodeRate.Parent = this.WrappedEntity;
			vatRateViewObject.WrapEntity(vatCodeRate);
			VatRates.Add(vatRateViewObject);
			VatRates.ResetBindings();
		}

		void UpdateAllProperties()
		{
			var type = this.GetType();
			var properties = type.GetProperties( System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

			foreach( var property in properties )
				OnPropertyChanged( property.Name );
		}

		private void OnPropertyChanged( string propertyName )
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

			IsDirty = true;
		}
	}
}
