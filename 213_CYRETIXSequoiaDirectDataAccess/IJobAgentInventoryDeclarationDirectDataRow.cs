/*
 * Sets the columns of a row that joins a job header, an agent inventory and a declaration. Each of
 * the three links takes either a nullable Guid or the related row itself.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
	using System;
	using System.Data.Common;

	public interface IJobAgentInventoryDeclarationDirectDataRow : IDirectDataRow
	{
		IJobAgentInventoryDeclarationDirectDataRow JobAgentInventoryDeclarationID(Guid value);
		IJobAgentInventoryDeclarationDirectDataRow AgentInventoryID(Guid? value);
		IJobAgentInventoryDeclarationDirectDataRow AgentInventoryID(IAgentInventoryDirectDataRow value);
		IJobAgentInventoryDeclarationDirectDataRow JobHeaderID(Guid? value);
		IJobAgentInventoryDeclarationDirectDataRow JobHeaderID(IJobHeaderDirectDataRow value);
		IJobAgentInventoryDeclarationDirectDataRow DeclarationID(Guid? value);
		IJobAgentInventoryDeclarationDirectDataRow DeclarationID(IDeclarationDirectDataRow value);
	}
}
