/*
 * Describes a lookup dialog that brings its own query. It supplies display and value member names,
 * title and description text, an RdbQuery together with a persistence controller and lookup dialog
 * service, and the columns it may filter on.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    /// <summary>
    /// Definiton of a non-searchable lookup dialog with its own query source.
    /// </summary>
    public interface IRepositoryItemLookupDialogConfiguration
    {        
        string DisplayMember { get; }
        string ValueMember { get; }
        string Title { get; }
        string Description { get; }
        /// <summary>
        /// This is the only member with a setter; the rest are read-only through this interface.
        /// </summary>
        string GridBuilderName { get; set; }
        RdbQuery RdbQuery { get; }
        IEnumerable<string> FilterColumns { get; }        
        IPersistenceController PersistenceController { get; }
        ILookupDialogService LookupDialogService { get; }
    }
}
