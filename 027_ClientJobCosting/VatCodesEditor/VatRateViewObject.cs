/*
 * Adapts a single VAT code rate entity for data binding, reading and writing Rate, ValidFrom and
 * ValidTo directly on the entity. WrapEntity must supply that entity before any of these is used.
 * Actual changes raise PropertyChanged and mark the object dirty. Validate delegates to the
 * entity's validation and publishes IsValid the same way VatCodeViewObject does.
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
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;

namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
	public class VatRateViewObject: IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
	{
		private IVatCodeRate m_WrappedEntity;

		public bool IsDirty { get; set; }

		public ISequoiaEntity WrappedEntity
		{
			get { return m_WrappedEntity; }
		}

		public decimal Rate
		{
			get { return m_WrappedEntity.Rate; }
			set
			{
				// Decimal equality ignores scale, so changing 5.0 to 5.00 returns here with no
				// notification and no dirty flag.
				if ( value == m_WrappedEntity.Rate )
					return;

				m_WrappedEntity.Rate = value;
				OnPropertyChanged( Utilities.GetMemberName<VatRateViewObject>( x => x.Rate ) );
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
				OnPropertyChanged( Utilities.GetMemberName<VatRateViewObject>( x => x.ValidTo ) );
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
				OnPropertyChanged( Utilities.GetMemberName<VatRateViewObject>( x => x.ValidFrom ) );
			}
		}
		
		public bool? IsValid { get; set; }
		public bool IsValidated { get; set; }
		public IList<IValidationError> ValidationErrors { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			// Repeated calls while IsValidated is true reuse the earlier ValidationErrors, which
			// is null unless it was set before.
			if (!IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();
				IsValid = !ValidationErrors.Any();

				if (PropertyChanged != null)
				{
					// The event is raised outside OnPropertyChanged, so IsDirty is left untouched.
					// A given uiContext dispatches the event; otherwise it fires on this thread.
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

		public void WrapEntity( IVatCodeRate vatCodeRate )
		{
			m_WrappedEntity = vatCodeRate;

			// Each notification sets IsDirty through OnPropertyChanged, including the one for
			// IsDirty itself, which is why the reset follows.
			UpdateAllProperties();

			IsDirty = false;
		}

		void UpdateAllProperties()
		{
			var type = this.GetType();
			var properties = type.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);

			foreach( var property in properties )
				OnPropertyChanged( property.Name );
		}

		private void OnPropertyChanged( string propertyName )
		{
			if ( PropertyChanged != null )
				PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );

			// Every notification counts as an edit here, including those raised by
			// UpdateAllProperties.
			IsDirty = true;
		}
	}
}
