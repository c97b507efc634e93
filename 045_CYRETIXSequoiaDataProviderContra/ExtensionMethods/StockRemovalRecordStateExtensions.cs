/*
 * Maps each StockRemovalState value to a fixed Guid and back again, so that a state can be stored
 * or compared as an identifier and then read back as the enum. The two methods are inverses. Each
 * Guid literal appears once in each method, and both copies must stay identical; otherwise a round
 * trip through ToId and ToStockRemovalState fails or returns a different state.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;

namespace CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods
{
    public static class StockRemovalStateExtensions
    {
        /// <summary>
        /// Returns the Guid that stands for the given state. Each call builds a new Guid from its
        /// string literal, so two calls for the same state give equal but separate values.
        /// </summary>
        public static Guid ToId(this StockRemovalState stockRemovalState)
        {
            switch (stockRemovalState)
            {
                case StockRemovalState.NotProcessed:
                    return new Guid("E2940FC1-B977-45CF-B17A-A46600BEA1AA");
                case StockRemovalState.Processing:
                    return new Guid("321EDEDE-339C-4BDF-9B87-A46600BEAF78");
                case StockRemovalState.Processed:
                    return new Guid("4AFE3FC5-8270-4A5E-9CA1-A46600BECAA2");
                case StockRemovalState.GroupingError:
                    return new Guid("0B94C27C-0AEB-4E45-891A-A46600BED884");
                case StockRemovalState.DeclarationBuildError:
                    return new Guid("7541D65C-ACFA-4725-AE6C-A46600BEE81D");
                case StockRemovalState.ConfigurationError:
                    return new Guid("B9DF27CF-7BB6-4C0C-B2E6-8982CF1E951B");
                case StockRemovalState.Deleted:
                    return new Guid("976110C4-F7D4-4316-9A3E-920ABFF2F363");
                case StockRemovalState.AwaitingExportDetails:
                    return new Guid("EC93BB15-BC05-4364-A42D-891C56F57CC7");
                case StockRemovalState.Finalised:
                    return new Guid("AC95A95C-67E3-422C-A262-C0F0C316BC22");
                // Reached by any numeric value cast to StockRemovalState that is not one of the
                // named cases. Any state added to the enum also throws here until it is given a
                // case.
                default:
                    throw new ArgumentOutOfRangeException("stockRemovalState");
            }
        }

        /// <summary>
        /// Checks the candidate against each known Guid in turn with value equality, so the order
        /// of checks does not change the result.
        /// </summary>
        public static StockRemovalState ToStockRemovalState(this Guid stockRemovalStateId)
        {
            if (stockRemovalStateId.Equals(new Guid("E2940FC1-B977-45CF-B17A-A46600BEA1AA")))
            {
                return StockRemovalState.NotProcessed;
            }
            if (stockRemovalStateId.Equals(new Guid("321EDEDE-339C-4BDF-9B87-A46600BEAF78")))
            {
                return StockRemovalState.Processing;
            }
            if (stockRemovalStateId.Equals(new Guid("4AFE3FC5-8270-4A5E-9CA1-A46600BECAA2")))
            {
                return StockRemovalState.Processed;
            }
            if (stockRemovalStateId.Equals(new Guid("0B94C27C-0AEB-4E45-891A-A46600BED884")))
            {
                return StockRemovalState.GroupingError;
            }
            if (stockRemovalStateId.Equals(new Guid("7541D65C-ACFA-4725-AE6C-A46600BEE81D")))
            {
                return StockRemovalState.DeclarationBuildError;
            }
            if (stockRemovalStateId.Equals(new Guid("B9DF27CF-7BB6-4C0C-B2E6-8982CF1E951B")))
            {
                return StockRemovalState.ConfigurationError;
            }
            if (stockRemovalStateId.Equals(new Guid("976110C4-F7D4-4316-9A3E-920ABFF2F363")))
            {
                return StockRemovalState.Deleted;
            }
            if (stockRemovalStateId.Equals(new Guid("EC93BB15-BC05-4364-A42D-891C56F57CC7")))
            {
                return StockRemovalState.AwaitingExportDetails;
            }
            if (stockRemovalStateId.Equals(new Guid("AC95A95C-67E3-422C-A262-C0F0C316BC22")))
            {
                return StockRemovalState.Finalised;
            }
            // Guid.Empty, and any identifier not listed above, ends here with an exception instead
            // of a default state.
            throw new ArgumentOutOfRangeException("stockRemovalStateId");
        }
    }
}
