using System;


/// <summary>
/// Enum describing different "folders" in the cellular message store,
/// of which we use two...
/// </summary>
public enum TextMessageFolder
{
    Inbox,
    SentItems
};
