/*
 * Adapts a routing country entity for an editable list. WrapEntity attaches the entity, after
 * which CountryCode and Order read and write its fields directly and raise PropertyChanged.
 * WrapEntity must run before any property is read, because nothing else sets the wrapped entity.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates a <see cref="ICdsDeclarationRoutingCountry"/>
	/// </summary>
	public class RoutingCountryViewObject : IEntityListViewObject<ICdsDeclarationRoutingCountry>, INotifyPropertyChanged
	{
		private ICdsDeclarationRoutingCountry m_WrappedEntity;
		public ICdsDeclarationRoutingCountry WrappedEntity => m_WrappedEntity;
		public string CountryCode
		{
			get => m_WrappedEntity.Country;
			// Writes straight into the domain entity, so it needs no separate step to copy the
			// value back.
			set
			{
				m_WrappedEntity.Country = value;
				OnPropertyChanged(nameof(CountryCode));
			}
		}

		public int Order
		{
			get => m_WrappedEntity.Order;
			set
			{
				m_WrappedEntity.Order = value;
				OnPropertyChanged(nameof(Order));
			}
		}

		/// <summary>
		/// True for a null or empty code.
		/// </summary>
		public bool IsEmpty => string.IsNullOrEmpty(this.CountryCode);

		public void WrapEntity(ICdsDeclarationRoutingCountry domainObjectToWrap)
		{
			m_WrappedEntity = domainObjectToWrap;
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
