/*
 * Names three agent roles with explicit values 0 to 2; the issuing agent is 0.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
	public enum AgentType
	{
		IssuingAgent = 0,
		ReceivedFromAgent = 1,
		OtherAgent = 2
	}
}
