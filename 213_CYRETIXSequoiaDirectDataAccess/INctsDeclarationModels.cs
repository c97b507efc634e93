/*
 * Declares chainable setters for an NCTS declaration row, each returning
 * INctsDeclarationDirectDataRow. The row links to a movement and carries a status.
 */
namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    public interface INctsDeclarationDirectDataRow : IDirectDataRow
    {
        INctsDeclarationDirectDataRow NctsDeclarationID(Guid value);
        INctsDeclarationDirectDataRow NctsDeclarationTypeID(Guid value);
        INctsDeclarationDirectDataRow NctsDeclarationStatusID(Guid value);
        /// <summary>
        /// In NctsDeclarationStatusEnum, None is 0 and has no PrimaryKey attribute. Aliases such as
        /// Transmitted share the value of DeclarationTransmitted, so passing either gives the same
        /// argument.
        /// </summary>
        INctsDeclarationDirectDataRow NctsDeclarationStatusID(NctsDeclarationStatusEnum value);
        INctsDeclarationDirectDataRow NctsMovementID(Guid value);
        INctsDeclarationDirectDataRow NctsMovementID(INctsMovementDirectDataRow value);
        INctsDeclarationDirectDataRow DeclarantTradersIdentity(String value);
        INctsDeclarationDirectDataRow IsLocked(Boolean value);
        INctsDeclarationDirectDataRow IsDeleted(Boolean value);
        INctsDeclarationDirectDataRow CreatedOn(DateTime value);
        INctsDeclarationDirectDataRow CreatedBy(Guid value);
        /// <summary>
        /// ModifiedOn and ModifiedBy accept null, unlike CreatedOn and CreatedBy.
        /// </summary>
        INctsDeclarationDirectDataRow ModifiedOn(DateTime? value);
        INctsDeclarationDirectDataRow ModifiedBy(Guid? value);
    }
}
