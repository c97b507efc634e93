/*
 * Prepares the goods-location qualifier part of a CTC declaration view object, working on its
 * nested GoodsLocation view object. When the consignment's goods location has a location type, the
 * qualifier held by that location's wrapped entity becomes the selection. Every qualifier lookup
 * whose ValidFrom is before the current time is then added as a code/description entry. Exceptions
 * are logged and rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    public class GoodsLocationQualifierViewObjectPopulator : IViewObjectPopulator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                MethodInfo.GetCurrentMethod().DeclaringType);

        public GoodsLocationQualifierViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // This reads through WrappedEntity.Consignment.GoodsLocation, while the copied
                // value comes from viewObject.GoodsLocation.WrappedEntity. A null anywhere in the
                // first chain raises NullReferenceException, which is logged and rethrown.
                if(!string.IsNullOrEmpty(viewObject.WrappedEntity.Consignment.GoodsLocation.LocationType))
                {
                    viewObject.GoodsLocation.SelectedLocationQualifer = viewObject.GoodsLocation.WrappedEntity.IdentificationQualifier;
                }
                
                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcDeclarationTypeLookups"));

                // The query text puts the current local time inside quotes, so only lookups that
                // start before this moment are requested.
                var goodsLocationQualifiers =
                    (from ICtcQualifierOfTheIdentificationLookup x in
                         m_SequoiaEntityLookupService.Lookup(
                             typeof(ICtcQualifierOfTheIdentificationLookup),
                             new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                     select x);

                foreach (
                    var locationQualifier in
                        goodsLocationQualifiers)
                {
                    // Entries land in the GoodsLocation view object's own list, not the
                    // declaration's, and are appended without clearing.
                    viewObject.GoodsLocation.AvailalbeGoodsLocationQualiferies.Add(
                        new GoodsLocationQualifierViewObject(locationQualifier.Code,
                            locationQualifier.Description));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch GoodsLocationQualifiers")
                    .Exception(e));

                throw;
            }

        }
    }
}
