/*
 * Supplies the query builder with a CTC movement status input whose choices come from the entity
 * lookup service. The constructor resolves a named lookup editor view from the container.
 * SetParentPresenter then binds the view to this presenter and loads the status lookups that are
 * not omitted from status search. It sorts them by Description, wraps each in a
 * CtcMovementStatusInputViewObject and hands the list to the view. The view's ValueExists flag is
 * routed into the base's RaiseValueExists, which sets IsComplete, and TearDown undoes this wiring
 * in reverse.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput
{
    internal interface ICtcMovementStatusInputView : IQueryInputView
    {
        void SetDataSource(IList<CtcMovementStatusInputViewObject> ctcMovementStatusInputViewObjects);
    }

    public class CtcMovementStatusInputPresenter : BaseQueryInputPresenter
    {
        private IQueryLinePresenter m_ParentPresenter;

        private readonly ICtcMovementStatusInputView m_InputControlView;
        private readonly ISequoiaEntityLookupService m_EntityLookupService;

        public override IQueryLinePresenter ParentPresenter => m_ParentPresenter;

        public override Control View => (Control)InputControlView;

        public override IQueryInputView InputControlView => m_InputControlView;

        public CtcMovementStatusInputPresenter(IUnityContainer unityContainer, ISequoiaEntityLookupService entityLookupService) : base(unityContainer)
        {
            m_EntityLookupService = entityLookupService;
            // The resolved view must implement the internal ICtcMovementStatusInputView, or this
            // cast throws during construction.
            m_InputControlView = (ICtcMovementStatusInputView)unityContainer.Resolve<IQueryInputView>
                (
                    "inputView:\\CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput.QueryBuilderLookupEditControl");
        }

        public override void SetParentPresenter(IQueryLinePresenter parentPresenter)
        {
            m_ParentPresenter = parentPresenter;
            InputControlView.SetPresenter(this);

            
            // Lookup's result is treated as a non-generic sequence and cast item by item, so any
            // item that is not an ICtcStatusLookup throws when enumerated.
            var cmtStatusLookups = ((IEnumerable)m_EntityLookupService.Lookup(typeof(ICtcStatusLookup), new SequoiaQuery("[IsOmittedFromStatusSearch] = false"))).Cast<ICtcStatusLookup>();

            IList<CtcMovementStatusInputViewObject> convertedCmtLookups = new List<CtcMovementStatusInputViewObject>();
            // The editor lists statuses alphabetically by Description; an empty lookup result
            // gives the view an empty data source.
            foreach (var ctcStatusLookupEntity in cmtStatusLookups.OrderBy(x => x.Description))
            {
                var ctcStatusLookup = new CtcMovementStatusInputViewObject(ctcStatusLookupEntity);
                convertedCmtLookups.Add(ctcStatusLookup);
            }

            m_InputControlView.SetDataSource(convertedCmtLookups);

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
            // Unhooks before the view is torn down, then lets the base tear down any formatter it
            // resolved.
            InputControlView.ValueExists -= RaiseValueExists;
            InputControlView.TearDown();
            base.TearDown();
        }
    }
}
