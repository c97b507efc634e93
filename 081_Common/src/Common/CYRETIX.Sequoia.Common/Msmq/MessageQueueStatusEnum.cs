namespace CYRETIX.Sequoia.Common.Msmq {

    public enum MessageQueueStatusEnum {
        StartingUp,
        Disconnected,
        Listening,
        AwaitingPost,
        Faulted
    }
}
