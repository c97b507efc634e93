namespace CYRETIX.Sequoia.Common.Msmq {

    public enum MessageQueueStatusEnum {
        StartingUp,
        Disconnected,
        Listening,
        AwaitingPost,
        Faulted,
        QueueFaulted = Faulted // the name the CNS gateway (103) gives it
    }
}
