/*
 * Contract for a message with an ID, a type, a subtype and a directory, which builds itself into a
 * string and parses itself from one.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine {

    public interface ISequoiaMessage {
        string MessageId { get; set; }
        string MessageType { get; }
        string MessageSubType { get; }
        string Directory { get; }
        string MessageBuild();
        void MessageParse(string messageContent);
    }
}
