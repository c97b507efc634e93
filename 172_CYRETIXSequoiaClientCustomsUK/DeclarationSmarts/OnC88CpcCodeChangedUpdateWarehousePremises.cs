/*
 * Forwards a new non-empty customs procedure code on a declaration item, with its declaration and
 * the persistence controller, to the injected defaulter that sets warehouse premises from the
 * code.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
	public class OnC88CpcCodeChangedUpdateWarehousePremises : IDeclarationPropertyChangedHandler
	{
		private readonly IConsigneeWarehousePremisesDefaulter m_ConsigneeWarehousePremisesDefaulter;

		public string PropertyName { get { return "CustomsProcedureCode"; } }

		public System.Type HandledObjectType { get { return typeof (DeclarationItem); } }

		public OnC88CpcCodeChangedUpdateWarehousePremises(IConsigneeWarehousePremisesDefaulter consigneeWarehousePremisesDefaulter)
		{
			m_ConsigneeWarehousePremisesDefaulter = consigneeWarehousePremisesDefaulter;
		}

		public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
		{
			var c88DeclarationItem = changedObject as DeclarationItem;

			// Returns when the changed object is not a DeclarationItem or its code is null or
			// empty; there is no seven-character check, so partial codes reach the defaulter.
			if (string.IsNullOrEmpty(c88DeclarationItem?.CustomsProcedureCode))
				return;

			m_ConsigneeWarehousePremisesDefaulter.SetWarehousePremisesFromCpc(parentDeclaration, c88DeclarationItem.CustomsProcedureCode, persistenceController);
		}
	}
}
