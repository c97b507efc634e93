/*
 * Supplies the query builder with an input for choosing a declaration status. When attached to its
 * parent query line, the presenter binds itself to its view and loads every status from the entity
 * lookup service. It sorts the statuses by description, wraps each one in a view object and passes
 * the list to the view as its data source. Reading and writing match values goes straight through
 * to the view, and the view's ValueExists event is forwarded through RaiseValueExists.
 * SetParentPresenter has to run before the view has data or forwards events, and TearDown removes
 * that subscription before the base cleanup.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup
{
	public class IcsStatusInputPresenter
		: BaseQueryInputPresenter
	{
		private IQueryLinePresenter m_ParentPresenter;
		private readonly IIcsStatusInputView m_InputControlView;
		private readonly ISequoiaEntityLookupService m_EntityLookupService;

		public override IQueryLinePresenter ParentPresenter
		{
			get { return m_ParentPresenter; }
		}

		public override Control View
		{
			get { return (Control)InputControlView; }
		}

		public override IQueryInputView InputControlView
		{
			get { return m_InputControlView; }
		}

		public IcsStatusInputPresenter(IUnityContainer unityContainer, ISequoiaEntityLookupService entityLookupService)
			: base(unityContainer)
		{
			m_EntityLookupService = entityLookupService;
			// The view comes from a named container registration and is cast to the
			// status-specific interface, because SetDataSource exists only there; anything else
			// registered under this name makes the constructor throw on the cast.
			m_InputControlView = (IIcsStatusInputView)UnityContainer.Resolve<IQueryInputView>("inputView:\\CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration.FindStatusLookup.IcsStatusInputPresenterView");
		}

		public override void SetParentPresenter(IQueryLinePresenter parentPresenter)
		{
			m_ParentPresenter = parentPresenter;

			InputControlView.SetPresenter(this);

			var icsDeclarationStatusLookup = m_EntityLookupService.Lookup(typeof(IIcsDeclarationStatusLookup), new SequoiaQuery(string.Empty))
				.Cast<IIcsDeclarationStatusLookup>();

			IList<IcsStatusInputViewObject> viewObjectList = new List<IcsStatusInputViewObject>();
			// Ordering by Description sets the dropdown order, so "Closed" is listed before
			// "Open".
			foreach (var entity in icsDeclarationStatusLookup.OrderBy(x => x.Description))
			{
				var viewObject = new IcsStatusInputViewObject(entity);
				viewObjectList.Add(viewObject);
			}

			m_InputControlView.SetDataSource(viewObjectList);
			InputControlView.ValueExists += RaiseValueExists;
		}


		public override IEnumerable<object> GetInputValues()
		{
			return InputControlView.GetInputValues();
		}

		public override void SetInputValues(IEnumerable<object> matchArguments)
		{
			InputControlView.SetInputValues(matchArguments);
		}

		public override void TearDown()
		{
			// Unsubscribing first stops the view raising events into a presenter that is being
			// torn down.
			InputControlView.ValueExists -= RaiseValueExists;
			InputControlView.TearDown();

			base.TearDown();
		}
	}
}
