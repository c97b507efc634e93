/*
 * Carries the parent id and folder position for a text message list.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    using System;

    public class TextMessageListProviderArgs
    {
        public Guid? ParentId { get; set; }
        public int FolderPosition { get; set; }
    }
}
