namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization.DtoContainers
{
   using System.Collections.Generic;
   using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

   /// <summary>
   /// Creates the DTO container for <see cref="SafetyAndSecuritySpecialMentionsLookupDto" />.
   /// </summary>
   public class SafetyAndSecuritySpecialMentionsLookupDtoContainer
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
      public IList<SafetyAndSecuritySpecialMentionsLookupDto>
         SpecialMentions { get; set; }
   }
}
