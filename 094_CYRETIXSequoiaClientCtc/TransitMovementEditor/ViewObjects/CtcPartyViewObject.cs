/*
 * Adapts an ICtcParty to IPartyViewObject. Getters tolerate a null party, returning an empty
 * string for the text fields but null for ShortCode and AssociatedAccountId, while setters write
 * straight to the party and raise PropertyChanged. Contact details get their own view object,
 * whose changes are re-raised from this party. No dirty state is kept here; CtcMovementViewObject
 * listens to PropertyChanged for that.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.PartyControl;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
	public class CtcPartyViewObject : IPartyViewObject
	{
		private readonly ICtcParty m_WrappedEntity;

		public ICtcParty WrappedEntity => m_WrappedEntity;

		public String IdentificationNumber
		{
			get { return m_WrappedEntity?.TradersIdentityNumber ?? string.Empty; }
			set
			{
				// Unlike the getter, the setter reads no null check, so it needs a non-null party.
				m_WrappedEntity.TradersIdentityNumber = value;
				OnPropertyChanged(nameof(IdentificationNumber));
			}
		}

		public String Name
		{
			get { return m_WrappedEntity?.Name ?? string.Empty; }
			set
			{
				m_WrappedEntity.Name = value;
				OnPropertyChanged(nameof(Name));
			}
		}

		public String Street
		{
			get { return m_WrappedEntity?.Street ?? string.Empty; }
			set
			{
				m_WrappedEntity.Street = value;
				OnPropertyChanged(nameof(Street));
			}
		}

		public String City
		{
			get { return m_WrappedEntity?.City ?? string.Empty; }
			set
			{
				m_WrappedEntity.City = value;
				OnPropertyChanged(nameof(City));
			}
		}

		public String PostCode
		{
			get { return m_WrappedEntity?.PostCode ?? string.Empty; }
			set
			{
				m_WrappedEntity.PostCode = value;
				OnPropertyChanged(nameof(PostCode));
			}
		}

		public String Country
		{
			get { return m_WrappedEntity?.Country ?? string.Empty; }
			set
			{
				m_WrappedEntity.Country = value;
				OnPropertyChanged(nameof(Country));
			}
		}

		public Guid? AssociatedAccountId
		{
			get { return m_WrappedEntity?.AssociatedAccountId; }
			set
			{
				m_WrappedEntity.AssociatedAccountId = value;
				OnPropertyChanged(nameof(AssociatedAccountId));
			}
		}

		public String ShortCode
		{
			get { return m_WrappedEntity?.ShortCode; }
			set
			{
				m_WrappedEntity.ShortCode = value;
				OnPropertyChanged(nameof(ShortCode));
			}
		}
		public ContactPersonViewObject ContactDetails { get; set; }

		public CtcPartyViewObject(ICtcParty ctcParty)
		{
			m_WrappedEntity = ctcParty;

			// With no party or no contact details, ContactDetails stays null and nothing is
			// subscribed.
			if (ctcParty?.ContactDetails != null)
			{
				ContactDetails = new ContactPersonViewObject(ctcParty.ContactDetails);
				ContactDetails.PropertyChanged += OnChildPropertyChanged;
			}
		}

		private void OnChildPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Unlike the movement, this re-raises with itself as sender, so the movement's
			// forwarding reports the party, not the contact object.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(e.PropertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
