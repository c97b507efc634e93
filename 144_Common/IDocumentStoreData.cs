/*
 * Describes one stored document: its key and associated keys, its names, creator and reference,
 * the DeleteOldRecords and IsCds flags, and methods returning its PDF and thumbnail bytes.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Reporting.Common
{
    public interface IDocumentStoreData
    {
        string LinkUri { get; }
        Guid Key { get; }
        List<Guid> AssociatedKeys { get; }
        string Name { get; }
        string DisplayName { get; }
        string CreatedBy { get; }
        bool DeleteOldRecords { get; }
        string Reference { get; }
        bool IsCds { get; }
        byte[] GetPdf();
        byte[] GetThumbnail();
    }
}
