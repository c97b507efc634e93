/*
 * Connects a filter-string command to a currency lookup for the total freight charges currency of
 * a StockDeclarationCombinedDeclarationTypeViewObject. The constructor builds LookupCommand once
 * from the injected factory, and SetViewObject supplies the target object. Each execution passes
 * the filter, that object, "TotalFreightChargesCurrency" and "Code" to
 * ILookupHandler.HandleLookup<ICurrencyLookup>.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	public class StockDeclarationTotalFreightChargesCurrencyLookupBehaviour : ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		/// <summary>
		/// Null until SetViewObject is called, so a command run earlier hands null to the handler.
		/// </summary>
		private StockDeclarationCombinedDeclarationTypeViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public StockDeclarationTotalFreightChargesCurrencyLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
		{
			m_LookupHandler = lookupHandler;

			CreateCommands(commandFactory);
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		private void LookupCommandHandler(string filter)
		{
			m_LookupHandler.HandleLookup<ICurrencyLookup>(filter, m_ViewObject, "TotalFreightChargesCurrency", "Code");
		}

		/// <summary>
		/// Replacing the view object redirects later executions; the command itself is not rebuilt.
		/// </summary>
		public void SetViewObject(StockDeclarationCombinedDeclarationTypeViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}
	}
}
