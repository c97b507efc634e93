/*
 * Exposes a string command that looks up an office of destination for a goods location view object
 * rather than a declaration. It writes through the "CustomsOfficeReferenceNumber" property with
 * the "ReferenceNumber" key name and reuses the destination customs office information key. The
 * constructor builds the command, and SetViewObject must supply the goods location before the
 * command is executed.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.GoodsLocation
{
	public class GoodsLocationOfficeOfDestinationLookupBehaviour : ILookupBehaviour<CtcGoodsLocationViewObject>
	{
		private readonly ILookupHandler m_LookupHandler;
		private CtcGoodsLocationViewObject m_ViewObject;

		public ICommand LookupCommand { get; private set; }

		public GoodsLocationOfficeOfDestinationLookupBehaviour(IDelegateCommandFactory commandFactory, ILookupHandler lookupHandler)
		{
			m_LookupHandler = lookupHandler;
			CreateCommands(commandFactory);
		}

		public void SetViewObject(CtcGoodsLocationViewObject viewObject)
		{
			m_ViewObject = viewObject;
		}

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			LookupCommand = commandFactory.CreateDelegateCommand<String>(LookupCommandHandler);
		}

		/// <summary>
		/// The command parameter is used directly as the lookup filter.
		/// </summary>
		private void LookupCommandHandler(string filter)
		{
			m_LookupHandler.HandleLookup<IOfficeOfDestinationLookup>(filter, m_ViewObject, "CustomsOfficeReferenceNumber",
				 "ReferenceNumber", null, "CtcDestinationCustomsOfficeLookupInformation");
		}
	}
}
