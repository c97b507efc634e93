/*
 * Describes NctsIncidentSeal members for descriptor lookups. IncidentSealID, IncidentID and
 * SealNumber resolve through the untyped Get. NctsIncident returns a typed
 * NctsIncidentPropertyDescriptor, so a path can continue from a seal into its incident's members.
 * Instance is the root built from the entity type.
 */
using CYRETIX.Common;
using FensaFen.Util;
using System;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public static partial class EntityPropertyDescriptors
    {
        public class NctsIncidentSealPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor 
        {
          public NctsIncidentSealPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : base(pParentDescriptor, pPropertyPath) { }
          protected NctsIncidentSealPropertyDescriptor(Type pComponentType) : base(pComponentType) { }

          public AdaptedPropertyDescriptor IncidentSealID { get { return this.Get("IncidentSealID"); } }
          public AdaptedPropertyDescriptor IncidentID { get { return this.Get("IncidentID"); } }
          public AdaptedPropertyDescriptor SealNumber { get { return this.Get("SealNumber"); } }
          /// <summary>
          /// Pairs with IncidentID: the ID getter describes the key, this one the related incident.
          /// </summary>
          public NctsIncidentPropertyDescriptor NctsIncident { get { return this.Get<NctsIncidentPropertyDescriptor>("NctsIncident"); } }
    
		    internal static NctsIncidentSealPropertyDescriptor Instance=new NctsIncidentSealPropertyDescriptor(typeof(NctsIncidentSeal));
        }
    }
}
