using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
   /// <summary>
   /// Creates the DTO container for <see cref="KindOfPackagesLookupDto"/>
   /// </summary>
   public class KindOfPackagesLookupDtoContainer
   {
      /// <summary>
      /// Gets or sets the status code.
      /// </summary>
      /// <value>
      /// The status code.
      /// </value>
      public int StatusCode { get; set; }

      /// <summary>
      /// Gets the records.
      /// </summary>
      /// <value>
      /// The records.
      /// </value>
      public IList<KindOfPackagesLookupDto> PackageKinds { get; set; }
   }
}
