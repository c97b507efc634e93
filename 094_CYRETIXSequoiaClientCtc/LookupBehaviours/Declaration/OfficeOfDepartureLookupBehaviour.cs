/*
 * Exposes a string command that looks up an office of departure for the declaration's
 * "CustomsOfficeOfDeparture" property, keyed on "ReferenceNumber" rather than "Code". The
 * constructor takes the command factory first and builds the command at once. SetViewObject must
 * be called before the command is executed, because the stored declaration is the lookup target.
 */
using System;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
	public class OfficeOfDepartureLookupBehaviour : ILookupBehaviour<CtcDeclarationViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private CtcDeclarationViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public OfficeOfDepartureLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
		{
			m_LookupHandler = lookupHandler;
			CreateCommands(commandFactory);
		}
		public void SetViewObject(CtcDeclarationViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}
		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupCommand = commandFactory.CreateDelegateCommand<String>(LookupCommandHandler);
		}

		/// <summary>
		/// The command parameter becomes the filter text for the lookup.
		/// </summary>
		private void LookupCommandHandler(string filter)
		{
			m_LookupHandler.HandleLookup<ICtcOfficeOfDepartureLookup>(filter, m_ViewObject,
				"CustomsOfficeOfDeparture", "ReferenceNumber", null, "CtcOfficeOfDepartureLookupInformation");
		}
	}
}
