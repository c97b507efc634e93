/*
 * Describes a document set up for an account: a required document code id, and an optional status
 * id, part, quantity, reference and reason. It also holds an optional CPC code string and a flag
 * for automatic addition to declarations.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmDocumentData
    {
        Guid CrmDocumentId { get; set; }
        Guid AccountId { get; set; }
        Guid DocumentCodeId { get; set; }
        Guid? DocumentStatusId { get; set; }

        string Description { get; set; }

        string Part { get; set; }

        /// <summary>
        /// A double?, matching the Quantity on IDeclarationDocumentData.
        /// </summary>
        double? Quantity { get; set; }

        string Reference { get; set; }

        string Reason { get; set; }

        bool AutomaticAddToDeclaration { get; set; }

        string CpcCode { get; set; }
    }
}
