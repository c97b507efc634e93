namespace CYRETIX.Sequoia.Common.Msmq {

    public enum MessageQueueStatusEnum {
        StartingUp,
        Disconnected,
        Listening,
        AwaitingPost,
        Faulted,
        QueueFaulted = Faulted, // the name the CNS gateway (103) gives it
        ErrorFaulted = Faulted, // the name the MCP gateway (040) gives it
        Started = Listening // the name the orchestration engine (140) gives it
    }
}
