/*
 * Finalisation state of a job header, with Ok at zero as the default. The later names are aliases
 * of DeclarationStatus, DepStatus and DepGoodsNotArrived, so they share the values 2, 3 and 5 and
 * compare equal.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public enum JobHeaderFinalisationStatus
    {
        Ok = 0,
        NotDeclared = 1,
        DeclarationStatus = 2,
        DepStatus = 3,
        DepOk = 4,
        DepGoodsNotArrived = 5,
        // the names the export client module reads (written for the build)
        DeclarationStatusPreventsFinalisation = DeclarationStatus, DeclarationStatusProhibits = DeclarationStatus,
        /// <summary>
        /// Because aliases share a value, ToString may print any of the names for that value, and a
        /// switch cannot list two of them as separate cases.
        /// </summary>
        DepStatusPreventsFinalisation = DepStatus, DepStatusProhibits = DepStatus,
        GoodsNotYetArrived = DepGoodsNotArrived, GoodsNotArrived = DepGoodsNotArrived
    }
}
