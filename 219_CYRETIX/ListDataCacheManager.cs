/*
 * Forwards polling control, paged list queries and single-item removal to the shared
 * StaticDataCache.Instance and adds no logic of its own. MatchingItemResult is the paged answer
 * type on the query path: one page of records, its page number and a last-page flag.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

    internal class ListDataCacheManager
    {
        public void StartPolling()
        {
            StaticDataCache.Instance.StartPolling();
        }

        public void StopPolling()
        {
            StaticDataCache.Instance.StopPolling();
        }

        /// <summary>
        /// Both lookup helpers are static, so callers need no instance to use them, while the
        /// polling methods do need one.
        /// </summary>
        public static MatchingItemResult<TLocalContract> GetListItemsMatchingSequoiaQuery<TLocalContract>(RequestInformation requestInformation) where TLocalContract : class, IRecordIdentifier
        {
            return StaticDataCache.Instance.GetListItemsMatchingSequoiaQuery<TLocalContract>(requestInformation);
        }

        public static bool RemovalListItem<TLocalContract>(Guid primaryKey) where TLocalContract : class, IRecordIdentifier
        {
            return StaticDataCache.Instance.RemoveFromCache<TLocalContract>(primaryKey);
        }
    }

    internal class MatchingItemResult<TContract> where TContract : class,IRecordIdentifier
    {
        public IList<TContract> MatchingRecords { get; set; }

        public int PageNumber { get; set; }

        public bool IsLastPage { get; set; }
    }
}
