/*
 * Declares the callback shapes for asynchronous fetches and an internal list of export formats.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System;

    /// <summary>
    /// Both callbacks carry a Guid marker, matching the syncId that FetchEntitiesAsync takes.
    /// </summary>
    public delegate void FetchDataAsyncSuccessfulDelegate(System.Collections.IList entities, Guid marker);
    public delegate void FetchDataAsyncFailedDelegate(Exception error, Guid marker);

    enum ExportToType
    {
        Html,
        Pdf,
        Excel,
        RichText,
        PlainText,
        Xml
    }
}
