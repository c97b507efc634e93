using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IDeclarationSearchCommon
    {
        /// <summary>
        /// Gets the UCR part of a diclaration's combined UCR. Also called 'Consignment Reference Number',
        /// 'Customs Reference Number' or 'M2 Brugsomrade'
        /// </summary>
        string DeclarationUcr { get; }

        /// <summary>
        /// Gets the part number of a declaration's combined UCR.
        /// </summary>
        string DeclarationUcrPartNumber { get; }

        /// <summary>
        /// Gets the part of a declaration's UCR that relates to it's status.
        /// </summary>
        string DeclarationStatus { get; }

        /// <summary>
        /// Gets the type of a declaration.
        /// </summary>
        string DeclarationType { get; }

        /// <summary>
        /// Gets the UK date of entry.
        /// </summary>
        DateTime? DateOfEntry { get; }

        /// <summary>
        /// Gets the <see cref="EntryEpu"/> part of a declaration's EPU combined number.
        /// </summary>
        string EntryEpu { get; }

        /// <summary>
        /// Gets the <see cref="EntryNumber"/> part of a declaration's EPU combined number.
        /// </summary>
        string EntryNumber { get; }

        /// <summary>
        /// Gets the removal date.
        /// </summary>
        DateTime? AcceptanceDate { get; }

        object Self { get; }
    }
}
