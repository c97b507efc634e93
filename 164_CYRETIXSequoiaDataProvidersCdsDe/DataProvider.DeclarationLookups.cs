/*
 * Reads CDS declaration records and their lookup tables from the database through PetaPoco and
 * returns them as contract interfaces. Every method opens its own database scope from
 * m_DatabaseProvider inside a using block, runs one query and lets the scope dispose, so calls
 * share no connection state and can be made in any order. Rows are loaded into POCO types and then
 * copied into the contract data classes. Most of the copying is done by ValueInjecter's
 * name-matching InjectFrom, and keys whose names differ are set by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        /// Returns null when no declaration has this LRN. ExecuteScalar takes the first column of
        /// the first row, so if several rows share the LRN only one ID comes back, and the query
        /// does not fix which one.
        /// </summary>
        public Guid? GetCdsDeclarationIdMatchingLrn(string lrnToMatchOn)
        {
            Guid? retVal;

            Logger.Debug(m => m.Message("Getting ID of CDS Declaration which has LRN [{0}]", lrnToMatchOn));

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                retVal = scope.ExecuteScalar<Guid?>(
                    @"SELECT [DeclarationID] FROM [Cds].[CdsDeclaration] WHERE [LocalReferenceNumber] = @0",
                    lrnToMatchOn);
            }

            return retVal;
        }

        /// <summary>
        /// Same lookup shape as the LRN search, but keyed on the movement reference number column,
        /// with the same null result when nothing matches.
        /// </summary>
        public Guid? GetCdsDeclarationIdMatchingMovementReference(string movementReferenceToMatchOn)
        {
            Guid? retVal;

            Logger.Debug(m => m.Message("Getting ID of CDS Declaration which has Movement Reference Number [{0}]", movementReferenceToMatchOn));

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                retVal = scope.ExecuteScalar<Guid?>(
                    @"SELECT [DeclarationID] FROM [Cds].[CdsDeclaration] WHERE [MovementReferenceNumber] = @0",
                    movementReferenceToMatchOn);
            }

            return retVal;
        }

        public IList<ICdsDeclarationDataElementData> GetDeclarationDataElements(Guid cdsDeclarationTypeLookupId)
        {
            Logger.Debug(m => m.Message("Retrieving all CDS Declaration Data Elements"));

            IList<DeclarationDataElementPoco> de;

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                // The 'WHERE 1 = 1' fragment lets PetaPoco build the SELECT from the POCO's
                // mapping while keeping every row, so the whole element table is returned.
                de = scope.Fetch<DeclarationDataElementPoco>("WHERE 1 = 1");
            }

            // InjectFrom copies properties whose names and types match. Any property named
            // differently on the POCO stays at its default on the data object.
            return de.Select(poco => new CdsDeclarationDataElementData().InjectFrom(poco)).Cast<ICdsDeclarationDataElementData>().ToList();
        }

        public IList<ICdsValuationMethodData> GetValuationMethods()
        {
            Logger.Debug(m => m.Message("Retrieving all CDS deferment prefixes"));

            IList<ValuationMethodPoco> vp;

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                vp = scope.Fetch<ValuationMethodPoco>("WHERE 1 = 1");
            }

            return vp.Select(poco => new CdsValuationMethodData().InjectFrom(poco)).Cast<ICdsValuationMethodData>().ToList();
        }

        public IList<Guid> GetAllCdsDeclarations()
        {
            Logger.Debug(m => m.Message("Querying database to retrieve all cds declaration ids"));

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                // Declarations linked to an offline export declaration are left out, so the list
                // holds only IDs whose AssociatedOfflineExportDeclarationID is null.
                var query = global::PetaPoco.Sql.Builder.Select("[DeclarationID]")
                .From("[Cds].[CdsDeclaration]")
                .Where("AssociatedOfflineExportDeclarationID IS Null");

                // Returning from inside the using block works because Fetch builds a complete list
                // before the scope is disposed.
                return scope.Fetch<Guid>(query);
            }
        }

        public IList<ICdsNatureOfTransactionData> GetNatureOfTransactions()
        {
            IList<CdsNatureOfTransactionPoco> results;

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                var query = global::PetaPoco.Sql.Builder.Select("*").From("[CDS].[CdsNatureOfTransaction]");

                results = scope.Fetch<CdsNatureOfTransactionPoco>(query);
            }

            // Mapped field by field rather than injected, because the POCO's NatureOfTransactionId
            // has to land in CdsNatureOfTransactionId.
            return results
                .Select(x => new CdsNatureOfTransactionData { CdsNatureOfTransactionId = x.NatureOfTransactionId, Description = x.Description, Code = x.Code })
                .Cast<ICdsNatureOfTransactionData>()
                .ToList();
        }

        public IList<ICdsGoodsLocationTypeData> GetAvailableGoodsLocationTypes()
        {
            IList<CdsGoodsLocationTypePoco> results;

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                // SQL Server converts the string 'True' to bit 1, so only active location types
                // are read.
                var query = global::PetaPoco.Sql.Builder.Select("*")
                    .From("[CDS].[CdsGoodsLocationType]")
                    .Where("[CdsGoodsLocationType].[IsActive] = 'True'");

                Logger.Debug(x => x.Message("About to query database for CdsGoodsLocationTypes"));
                results = scope.Fetch<CdsGoodsLocationTypePoco>(query);
            }

            return results
                .Select(
                    x =>
                    {
                        ICdsGoodsLocationTypeData goodsLocationType = new CdsGoodsLocationTypeData();
                        // The key is set explicitly because its name differs between the POCO and
                        // the contract, so InjectFrom would not carry it across.
                        goodsLocationType.GoodsLocationTypeId = x.CdsGoodsLocationTypeId;
                        goodsLocationType.InjectFrom(x);
                        return goodsLocationType;
                    })
                .Cast<ICdsGoodsLocationTypeData>()
                .ToList();
        }

        public IList<ICdsGoodsLocationData> GetGoodsLocations()
        {
            IList<CdsGoodsLocationViewPoco> results;

            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                var query = global::PetaPoco.Sql.Builder
                    .Select("*")
                    .From("[CDS].[CdsGoodsLocationView]");

                Logger.Debug(x => x.Message("About to query database for CdsGoodsLocations"));
                results = scope.Fetch<CdsGoodsLocationViewPoco>(query);
            }

            // Uses the same conversion as the location types: copy the differently named key, then
            // inject the rest.
            return results
                .Select(
                    x =>
                    {
                        ICdsGoodsLocationData goodsLocation = new CdsGoodsLocationData();
                        goodsLocation.GoodsLocationId = x.CdsGoodsLocationId;
                        goodsLocation.InjectFrom(x);
                        return goodsLocation;
                    })
                .Cast<ICdsGoodsLocationData>()
                .ToList();
        }

        public ICdsGoodsLocationData GetGoodsLocation(Guid goodsLocationId)
        {
            using (var scope = m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("About to query database for CdsGoodsLocations"));

                // FirstOrDefault turns the WHERE fragment into a SELECT against the view POCO's
                // mapping and yields null when no row matches.
                var result = scope.FirstOrDefault<CdsGoodsLocationViewPoco>("WHERE CdsGoodsLocationId = @0", goodsLocationId);

                // A missing location is logged as an error but not thrown, so callers must handle
                // a null return.
                if (result == null)
                {
                    Logger.Error(x => x.Message("Unable to locate GoodsLocation with ID: [{0}]", goodsLocationId));
                    return null;
                }

                var goodsLocation = new CdsGoodsLocationData
                {
                    GoodsLocationId = result.CdsGoodsLocationId
                };

                goodsLocation.InjectFrom(result);
                return goodsLocation;
            }
        }
    }
}
