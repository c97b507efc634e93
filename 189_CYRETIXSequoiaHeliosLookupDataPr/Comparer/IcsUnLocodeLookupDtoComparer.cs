namespace CYRETIX.Sequoia.HeliosLookupDataProvider.Comparer
{
   using System;
   using System.Collections.Generic;
   using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

   /// <summary>
   /// Class to compare <see cref="IcsUnLocodeLookupDto"/> objects.
   /// </summary>
   public class IcsUnLocodeLookupDtoComparer : IEqualityComparer<IcsUnLocodeLookupDto>
   {
      /// <summary>
      /// Find out if <see cref="IcsUnLocodeLookupDto"/> objects passed are equal
      /// </summary>
      /// <param name="dto1">The first <see cref="IcsUnLocodeLookupDto"/> passed for comparison</param>
      /// <param name="dt02">The second <see cref="IcsUnLocodeLookupDto"/> passed for comparison</param>
      /// <returns>Returns true if <see cref="IcsUnLocodeLookupDto"/> passed are equal</returns>
      public bool Equals(IcsUnLocodeLookupDto dto1, IcsUnLocodeLookupDto dt02)
      {
         return String.Equals(dto1?.Code, dt02?.Code, StringComparison.OrdinalIgnoreCase);
      }

      /// <summary>
      /// Get the hash code of <see cref="IcsUnLocodeLookupDto"/>
      /// The value is CaseInsensitive so that "business" and "Business" and "BUSINESS are treated as same.
      /// </summary>
      /// <param name="obj">The <see cref="IcsUnLocodeLookupDto"/> passed for which hash code need to be returned</param>
      /// <returns>Returns the hash code</returns>
      public int GetHashCode(IcsUnLocodeLookupDto obj)
      {
         return obj.Code?.ToLowerInvariant().GetHashCode() ?? 0;
      }
   }
}
