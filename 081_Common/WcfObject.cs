/*
 * Declares no members; only the Serializable and DataContract attributes are applied to it.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Common
{
    [Serializable]
    [DataContract]
    public class WcfObject
    {
    }
}
