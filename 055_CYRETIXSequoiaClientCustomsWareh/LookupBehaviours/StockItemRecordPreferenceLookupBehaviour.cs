/*
 * Connects a filter-string command to a preference lookup for a StockItemRecordEditorViewObject.
 * The constructor builds LookupCommand once from the injected factory, and SetViewObject supplies
 * the target object. Each execution passes the filter, that object, "Preference" and "Code" to
 * ILookupHandler.HandleLookup<ICdsPreferenceLookup>.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	public class StockItemRecordPreferenceLookupBehaviour : ILookupBehaviour<StockItemRecordEditorViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		/// <summary>
		/// Null until SetViewObject is called, so a command run earlier hands null to the handler.
		/// </summary>
		private StockItemRecordEditorViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public StockItemRecordPreferenceLookupBehaviour(ILookupHandler lookupHandler, IDelegateCommandFactory commandFactory)
		{
			m_LookupHandler = lookupHandler;

			CreateCommands(commandFactory);
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupCommand = commandFactory.CreateDelegateCommand<string>(LookupCommandHandler);
		}

		/// <summary>
		/// Replacing the view object redirects later executions; the command itself is not rebuilt.
		/// </summary>
		public void SetViewObject(StockItemRecordEditorViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}

		private void LookupCommandHandler(string filter)
		{
			m_LookupHandler.HandleLookup<ICdsPreferenceLookup>(filter, m_ViewObject, "Preference", "Code");
		}
	}
}
