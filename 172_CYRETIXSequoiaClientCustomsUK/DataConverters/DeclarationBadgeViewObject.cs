/*
 * Wraps a Badge together with display text made of its role and its UN location's ChiefCode,
 * separated by a space.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class DeclarationBadgeViewObject
     {
         public Badge WrappedBadge { get; private set; }

         public string DisplayValue { get; private set; }

         public DeclarationBadgeViewObject(Badge badge)
         {
             WrappedBadge = badge;
             // Computed once here, so later changes to the badge do not update DisplayValue. A
             // null badge or UnLocation throws a NullReferenceException.
             DisplayValue = string.Format("{0} {1}", badge.Role, badge.UnLocation.ChiefCode);
         }
     }
}
