/*
 * Registers the shared root descriptor for NctsEvent, built once from the NctsEvent entity type
 * and reachable as Instance inside the assembly.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public partial class NctsEventPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
          internal static NctsEventPropertyDescriptor Instance=new NctsEventPropertyDescriptor(typeof(NctsEvent));
        }
    }
}
