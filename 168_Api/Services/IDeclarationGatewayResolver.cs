/*
 * Resolves which gateway name string applies to a given Declaration.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.Services
{
	public interface IDeclarationGatewayResolver
	{
		string GetGatewayName(Declaration declaration);
	}
}
