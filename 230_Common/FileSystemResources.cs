/*
 * Exposes one file-system message string, FileNotSet, copied once at type initialization from
 * FileSystemStringResources.
 */
using System;

namespace CYRETIX.Sequoia.Common.Resources
{
    /// <summary>
    /// File System Resources
    /// </summary>    
    [Serializable()] 
    public static class FileSystemResources
    {
        public static readonly string FileNotSet = FileSystemStringResources.FileNotSet;
    }
}
