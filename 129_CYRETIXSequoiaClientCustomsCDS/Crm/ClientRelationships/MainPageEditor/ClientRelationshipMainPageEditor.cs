/*
 * Adapts a list of account relationships for grid binding by wrapping each entity in a view object
 * held in a BindingList behind a BindingSource. AddItem and RemoveItem change the entity list and
 * the binding list together so the two stay in step. Validation runs over the entities themselves,
 * not over the view objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
	public class ClientRelationshipMainPageViewObject
	{
		public IList<ICdsAccountRelationship> WrappedEntities { get; set; }
		public BindingSource BindingSource { get; set; }

		readonly BindingList<ClientRelationshipViewObject> m_BindingList =
			new BindingList<ClientRelationshipViewObject>();

		public ClientRelationshipMainPageViewObject(IList<ICdsAccountRelationship> accountRelationships)
		{
			foreach (ICdsAccountRelationship relationship in accountRelationships)
			{
				m_BindingList.Add(new ClientRelationshipViewObject(relationship));
			}

			// The caller's list instance is kept, not copied, so AddItem and RemoveItem change
			// that same list.
			WrappedEntities = accountRelationships;

			BindingSource = new BindingSource
			{
				DataSource = m_BindingList
			};
		}

		public void AddItem(ICdsAccountRelationship accountRelationshipToAdd)
		{
			WrappedEntities.Add(accountRelationshipToAdd);
			m_BindingList.Add(new ClientRelationshipViewObject(accountRelationshipToAdd));
		}

		public void RemoveItem(ClientRelationshipViewObject viewObjectToRemove)
		{
			WrappedEntities.Remove(viewObjectToRemove.WrappedEntity);
			m_BindingList.Remove(viewObjectToRemove);
		}


		public IList<IValidationError> ValidateCdsAccountRelationshipDomainObject(ValidationContext context)
		{
			// Flattens every entity's errors into one list; with no relationships the result is an
			// empty list.
			return WrappedEntities.SelectMany(x => x.Validate(context)).ToList();
		}
	}
}
