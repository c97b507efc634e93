/*
 * Passes a changed, non-empty customs procedure code on a declaration item to the injected
 * warehouse premises defaulter, together with the whole declaration and the persistence
 * controller.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationSmarts
{
	public class OnC21CpcCodeChangedUpdateWarehousePremises : IDeclarationPropertyChangedHandler
	{
		private readonly IConsigneeWarehousePremisesDefaulter m_ConsigneeWarehousePremisesDefaulter;

		public string PropertyName { get { return "CustomsProcedureCode"; } }

		public System.Type HandledObjectType { get { return typeof (DeclarationItem); } }

		public OnC21CpcCodeChangedUpdateWarehousePremises(IConsigneeWarehousePremisesDefaulter consigneeWarehousePremisesDefaulter)
		{
			m_ConsigneeWarehousePremisesDefaulter = consigneeWarehousePremisesDefaulter;
		}

		public void OnPropertyChanged(Declaration parentDeclaration, object changedObject, IPersistenceController persistenceController)
		{
			var c21DeclarationItem = changedObject as DeclarationItem;

			// The null-conditional check returns both for objects that are not a DeclarationItem
			// and for null or empty codes; no seven-character length check is made, so any
			// non-empty code is passed on.
			if (string.IsNullOrEmpty(c21DeclarationItem?.CustomsProcedureCode))
				return;

			m_ConsigneeWarehousePremisesDefaulter.SetWarehousePremisesFromCpc(parentDeclaration, c21DeclarationItem.CustomsProcedureCode, persistenceController);
		}
	}
}
