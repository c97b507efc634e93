/*
 * Adapts a seal entity for an editable list. WrapEntity attaches the entity, after which
 * SealNumber and Order read and write its fields and raise PropertyChanged. WrapEntity must run
 * before any property is read, because no constructor sets the entity.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates a <see cref="ICdsDeclarationSeal"/>
	/// </summary>
	public class SealViewObject : IEntityListViewObject<ICdsDeclarationSeal>, INotifyPropertyChanged
	{
		private ICdsDeclarationSeal m_WrappedEntity;
		public ICdsDeclarationSeal WrappedEntity => m_WrappedEntity;
		public string SealNumber
		{
			get => m_WrappedEntity.IdentificationNumber;
			set
			{
				m_WrappedEntity.IdentificationNumber = value;
				OnPropertyChanged(nameof(SealNumber));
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
		/// A seal counts as empty when its number is null or empty.
		/// </summary>
		public bool IsEmpty => string.IsNullOrEmpty(this.SealNumber);

		/// <summary>
		/// Swapping the entity raises no PropertyChanged, so bound views are not told that the
		/// values changed.
		/// </summary>
		public void WrapEntity(ICdsDeclarationSeal domainObjectToWrap)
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
