/*
 * Exposes a string command that runs an office-of-destination lookup on the declaration's
 * "CustomsOfficeOfDestination" property, using the "ReferenceNumber" key name and a destination
 * customs office information key. The command exists from construction on. The declaration it
 * writes to is whatever SetViewObject last stored, so that call has to come first.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.Declaration
{
	public class OfficeOfDestinationLookupBehaviour : ILookupBehaviour<CtcDeclarationViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private CtcDeclarationViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public OfficeOfDestinationLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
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
		/// The filter is the string the command was executed with.
		/// </summary>
		private void LookupCommandHandler(string filter)
		{
			m_LookupHandler.HandleLookup<IOfficeOfDestinationLookup>(filter, m_ViewObject,
				"CustomsOfficeOfDestination", "ReferenceNumber", null, "CtcDestinationCustomsOfficeLookupInformation");
		}
	}
}
