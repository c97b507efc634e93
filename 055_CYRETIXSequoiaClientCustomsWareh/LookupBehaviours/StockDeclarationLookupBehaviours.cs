// Written for the build: three stock declaration lookup behaviours that CustomsWarehousingModule registers and no file holds,
// in the form of their siblings in LookupBehaviours (the airport of loading and allowable discount currency lookups, and the
// additions/deductions grid lookup whose Currency column the module registers against ICurrencyLookup.Code).
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	/// <summary>
	/// Both field lookups follow one pattern. The presenter sets the view object, and the command
	/// passes the typed filter, that view object, the property name and Code to the lookup handler.
	/// SetViewObject must be called before the command runs, or a null target is handed over.
	/// </summary>
	public class StockDeclarationAirportOfLoadingLookupBehaviour : ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private StockDeclarationCombinedDeclarationTypeViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public StockDeclarationAirportOfLoadingLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
		{
			m_LookupHandler = lookupHandler;
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		private void LookupCommandHandler(string filter)
		{
			// IUnLocationLookup selects the lookup list; AirportOfLoading is the property name
			// handed over together with Code.
			m_LookupHandler.HandleLookup<IUnLocationLookup>(filter, m_ViewObject, "AirportOfLoading", "Code");
		}

		public void SetViewObject(StockDeclarationCombinedDeclarationTypeViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}
	}

	public class StockDeclarationAllowableDiscountAmountCurrencyLookupBehaviour : ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private StockDeclarationCombinedDeclarationTypeViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public StockDeclarationAllowableDiscountAmountCurrencyLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
		{
			m_LookupHandler = lookupHandler;
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		private void LookupCommandHandler(string filter)
		{
			// Same as the airport lookup, but over ICurrencyLookup, with AllowableDiscountCurrency
			// as the property name.
			m_LookupHandler.HandleLookup<ICurrencyLookup>(filter, m_ViewObject, "AllowableDiscountCurrency", "Code");
		}

		public void SetViewObject(StockDeclarationCombinedDeclarationTypeViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}
	}

	/// <summary>
	/// The grid row being edited arrives with each call, so no view object is kept.
	/// </summary>
	public class StockDeclarationAdditionsDeductionsLookupBehaviour : IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;

		public StockDeclarationAdditionsDeductionsLookupBehaviour(ILookupHandler lookupHandler)
		{
			m_LookupHandler = lookupHandler;
		}

		public void LookupAction(GridQuestionMarkArgs args, object row)
		{
			// Only the Currency column has a lookup; a request from any other column is ignored.
			if (args.BoundPropertyName != "Currency")
			{
				return;
			}

			// The grid row itself is the target, and the text entered in the cell is the filter.
			m_LookupHandler.HandleLookup<ICurrencyLookup>(args.EnteredText, row, "Currency", "Code");
		}

		public void SetViewObject(StockDeclarationCombinedDeclarationTypeViewObject viewObject)
		{
			// Nothing to do: the row is handed in with each lookup.
		}
	}
}
