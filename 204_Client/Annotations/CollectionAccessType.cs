/*
 * Flags enum of collection access kinds whose values combine bitwise.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Transportation.Annotations
{
    [Flags]
    [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames",
        Justification = "JetBrains Annotation")]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        /// <summary>
        /// UpdatedContent is 2 | 4 = 6, so it includes ModifyExistingContent: (UpdatedContent &amp;
        /// ModifyExistingContent) != 0.
        /// </summary>
        UpdatedContent = ModifyExistingContent | 4
    }
}
