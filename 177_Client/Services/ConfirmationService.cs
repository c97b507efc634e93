/*
 * Asks each registered confirmation action for a URI, in ActionOrder, whether an operation may
 * proceed, and stops at the first refusal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
	public class ConfirmationService : IConfirmationService
	{
		private readonly IList<IActionToConfirm> m_ConfirmationActions;

		public ConfirmationService(IUnityContainer unityContainer)
		{
			// The actions are resolved once here, so registrations made later are not seen.
			m_ConfirmationActions = unityContainer.ResolveAll<IActionToConfirm>().ToList();
		}

		public bool Confirm(string uri, object parameter)
		{
			var actionsOrderedByActionOrder = m_ConfirmationActions.Where(x => x.Uri.Equals(uri, StringComparison.CurrentCultureIgnoreCase))
											  .OrderBy(y => y.ActionOrder).ToArray();

			// With no matching actions the result stays true.
			var isConfirmed = true;

			foreach (var action in actionsOrderedByActionOrder)
			{
				isConfirmed = action.Confirm(parameter);

				if (!isConfirmed)
				{
					break;
				}
			}

			return isConfirmed;
		}
	}
}
