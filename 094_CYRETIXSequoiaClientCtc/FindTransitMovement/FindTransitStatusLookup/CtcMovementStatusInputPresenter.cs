/*
 * Backs a query builder input where the user picks CTC movement statuses. The constructor resolves
 * the named view from the container. SetParentPresenter must run before the input is used: it
 * links the view to this presenter and fills it with the statuses not omitted from status search,
 * sorted by description. It also forwards the view's ValueExists event. Reading and writing values
 * go straight to the view, and TearDown drops the event link before tearing down the view and the
 * base.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup
{
	public class CtcMovementStatusInputPresenter : BaseQueryInputPresenter
	{
		private IQueryLinePresenter m_ParentPresenter;
		private readonly ICtcMovementStatusInputView m_InputControlView;

		private readonly ISequoiaEntityLookupService m_EntityLookupService;

		public override IQueryLinePresenter ParentPresenter
		{
			get { return m_ParentPresenter; }
		}

		public override System.Windows.Forms.Control View
		{
			get { return (System.Windows.Forms.Control)InputControlView; }
		}

		public override IQueryInputView InputControlView
		{
			get { return m_InputControlView; }
		}

		public CtcMovementStatusInputPresenter(Microsoft.Practices.Unity.IUnityContainer unityContainer, ISequoiaEntityLookupService entityLookupService)
			: base(unityContainer)
		{
			m_EntityLookupService = entityLookupService;

			// The named registration returns an IQueryInputView; the cast throws
			// InvalidCastException if that view does not also implement
			// ICtcMovementStatusInputView.
			m_InputControlView = (ICtcMovementStatusInputView)UnityContainer.Resolve<IQueryInputView>("inputView:\\CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup.CtcMovementStatusInputPresenterView");
		}

		public override void SetParentPresenter(IQueryLinePresenter parentPresenter)
		{
			m_ParentPresenter = parentPresenter;

			InputControlView.SetPresenter(this);

			// The interpolation yields the query text "[IsOmittedFromStatusSearch] = false", so
			// only statuses shown in status search are loaded.
			var activeStatuses = m_EntityLookupService.Lookup(typeof(ICtcStatusLookup),
												new SequoiaQuery($"[{nameof(ICtcStatusLookup.IsOmittedFromStatusSearch)}]{" =" } false")).Cast<ICtcStatusLookup>();
			IList<CtcMovementStatusInputViewObject> statusInputViewObjects = new List<CtcMovementStatusInputViewObject>();
			foreach (var item in activeStatuses.OrderBy(x => x.Description))
			{
				var viewObject = new CtcMovementStatusInputViewObject(item);
				statusInputViewObjects.Add(viewObject);
			}

			m_InputControlView.SetDataSource(statusInputViewObjects);
			// TearDown removes exactly this subscription, so each SetParentPresenter call pairs
			// with one TearDown.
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
			// Unsubscribed before the view is torn down, so a late ValueExists from the view
			// cannot reach this presenter.
			InputControlView.ValueExists -= RaiseValueExists;
			InputControlView.TearDown();
			base.TearDown();
		}
	}
}
