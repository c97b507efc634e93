using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Quanebex
{
    /// <summary>
    /// QUANEBEX inventory can delete extension methods.
    /// </summary>
    public static class QuanebexInventoryCanDeleteExtensionMethods
    {
        /// <summary>
        /// Determines whether this instance can delete.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <returns>IEnumerable&lt;IValidationError&gt;.</returns>
        public static IEnumerable<IValidationError> CanDelete(this IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.ConsignmentCategoryId == new Guid("4EF6BF7B-8246-4560-9F53-9B3800887CC8"))
                return CanDeleteBasicConsignment(quanebexInventory);
            if (quanebexInventory.ConsignmentCategoryId == new Guid("D1AD223E-35A1-4776-9F3C-9B38008893FB"))
                return CanDeleteMasterConsignment(quanebexInventory);
            if (quanebexInventory.ConsignmentCategoryId == new Guid("B2B32F6A-48AB-4462-8C15-9B380088BC2F"))
                return CanDeleteHouseConsignment(quanebexInventory);
            if (quanebexInventory.ConsignmentCategoryId == new Guid("662D209D-9DC6-4E05-8822-9B380088CC87"))
                return CanDeleteSplitConsignment(quanebexInventory);
            if (quanebexInventory.ConsignmentCategoryId == new Guid("961BA509-D2AD-4BC5-9C62-9B380088D763"))
                return CanDeleteSplitConsignment(quanebexInventory);
            if (quanebexInventory.ConsignmentCategoryId == new Guid("C1F6E00C-A636-4315-B4D2-9B5300901742"))
                return CanDeleteMasterConsignment(quanebexInventory);
            return CheckCanDeleteBasedOnCustomsStatus(quanebexInventory);
        }

        /// <summary>
        /// Determines whether this instance can delete split consignment.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        private static IEnumerable<IValidationError> CanDeleteSplitConsignment(IQuanebexInventory quanebexInventory)
        {
            var validationError = MakeValidationError(
                Resources.QuanebexInventoryCanDeleteCannotDeleteSplitMessageFormat,
                quanebexInventory,
                "CanDeleteCannotDeleteSplit");

            yield return validationError;
        }

        /// <summary>
        /// Determines whether this instance can delete house consignment.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        private static IEnumerable<IValidationError> CanDeleteHouseConsignment(IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.SubordinateRecords.Any())
            {
                var validationError = MakeValidationError(
                    Resources.QuanebexInventoryCanDeleteCannotDeleteHouseWithSplitsMessageFormat,
                    quanebexInventory,
                    "CanDeleteCannotDeleteHouseWithSplits");

                yield return validationError;
            }

            foreach (var ve in CheckCanDeleteBasedOnCustomsStatus(quanebexInventory))
                yield return ve;
        }

        /// <summary>
        /// Determines whether this instance can delete master consignment.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        private static IEnumerable<IValidationError> CanDeleteMasterConsignment(IQuanebexInventory quanebexInventory)
        {
            foreach (var se in quanebexInventory.SubordinateRecords)
                foreach (var ve in se.CanDelete())
                    yield return ve;
        }

        /// <summary>
        /// Determines whether this instance can delete basic consignment.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <returns>The validation errors that prevent deleting this basic consignment.</returns>
        private static IEnumerable<IValidationError> CanDeleteBasicConsignment(IQuanebexInventory quanebexInventory)
        {
            if (quanebexInventory.SubordinateRecords.Any())
            {
                var validationError = MakeValidationError(
                    Resources.QuanebexInventoryCanDeleteCannotDeleteBasicWithSplitsMessageFormat,
                    quanebexInventory,
                    "CanDeleteCannotDeleteBasicWithSplits");

                yield return validationError;
            }

            foreach (var validationError in CheckCanDeleteBasedOnCustomsStatus(quanebexInventory))
                yield return validationError;
        }

        /// <summary>
        /// Checks whether the inventory can be deleted considering its customs status.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <returns>The validation errors that prevent deleting this QUANEBEX inventory because of its customs status.</returns>
        private static IEnumerable<IValidationError> CheckCanDeleteBasedOnCustomsStatus(IQuanebexInventory quanebexInventory)
        {
            if (!quanebexInventory.CustomsStatusId.HasValue ||
                quanebexInventory.CustomsStatusId.Value == new Guid("C9C41D07-DE68-407B-B9B0-9B2A00A289D8") ||
                quanebexInventory.CustomsStatusId.Value == new Guid("BABAF95D-777E-4C2E-9E2C-9B2A00AB7942"))
                yield break;

            var validationError = MakeValidationError(
                Resources.QuanebexInventoryCanDeleteCannotDeleteDueToCustomsStatusMessageFormat,
                quanebexInventory,
                "CanDeleteCannotDeleteDueToCustomsStatus");

            yield return validationError;
        }

        /// <summary>
        /// Makes the validation error.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <param name="ruleName">Name of the rule.</param>
        /// <returns>IValidationError.</returns>
        private static IValidationError MakeValidationError(
            string message, 
            IQuanebexInventory quanebexInventory, 
            string ruleName)
        {
            var entityIdentifier = GetQuanebexInventoryIdentifier(quanebexInventory);

            return new ValidationError(ValidationLevel.Warn, string.Format(message, entityIdentifier), ruleName);
        }

        /// <summary>
        /// Gets the QUANEBEX inventory identifier.
        /// </summary>
        /// <param name="quanebexInventory">The QUANEBEX inventory.</param>
        /// <returns>System.String.</returns>
        private static string GetQuanebexInventoryIdentifier(IQuanebexInventory quanebexInventory)
        {
            var values = new StringBuilder($"{quanebexInventory.AirWaybillPrefix}-{quanebexInventory.AirWaybillMaster}");

            if (!string.IsNullOrEmpty(quanebexInventory.AirWaybillHouse))
            {
                values.Append("\\");
                values.Append(quanebexInventory.AirWaybillHouse);
            }

            if (!string.IsNullOrEmpty(quanebexInventory.AirWaybillSplitReference))
            {
                values.Append("-");
                values.Append(quanebexInventory.AirWaybillSplitReference);
            }

            return values.ToString();
        }
    }
}
