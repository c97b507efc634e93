/*
 * Defines a writer behaviour that derives an entity identifier and a process URI from a payload.
 * Each Generate method comes with a Can property that reports whether the behaviour offers it.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.ServiceInvoke
{
	public interface IOrchestrationEngineProcessInvokerBehaviour : IOutputWriterBehaviour
	{
		IEntityIdentifier GenerateEntityIdentifier(object payload);
		bool CanGenerateEntityIdentifier { get; }

		string GenerateProcessUri(object payload);
		bool CanGenerateProcessUri { get; }
	}
}
