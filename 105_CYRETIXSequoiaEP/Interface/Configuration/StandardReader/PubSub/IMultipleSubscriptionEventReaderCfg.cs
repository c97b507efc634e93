/*
 * Defines the typed subscription reader settings for listening to several event names held in a
 * settable list.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub
{
    public interface IMultipleSubscriptionEventReaderCfg : IInputReaderCustomCfg
    {
        List<string> EventNames { get; set; }
    }
}
