/*
 * Answers a GENRAL interrogation request with reply text. It checks the reference text for the
 * requested kind, then queries matching DepHeader records. GetQuery picks a builder for each type;
 * each builder strips an optional five-character prefix such as "DUCR=" and returns null when the
 * value fails its check. MakeResponse turns a null query into a RequestInvalid failure, no hits
 * into NoMatch, one hit into a single interrogation response and several into a list. All members
 * are static and share no state.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
	public static class ResponseCreator
	{
	  public static string GetResponse(GenralType typeOfResponse, string message, Badge depBadge)
	  {
	    // This runs before the try, so an exception here reaches the caller rather than becoming a
	    // failure reply. Every later exception becomes an UnexpectedError reply.
	    var depCodeForMessage = String.Concat(depBadge.UnLocation.IataPortCode, depBadge.Role);
      try
	    {
	      return MakeResponse(typeOfResponse, message, depBadge, depCodeForMessage);
	    }
	    catch (Exception)
	    {
        return new GenerateRequestFailureResponse().MakeResponse(message, depCodeForMessage, RequestFailureReason.UnexpectedError);
	    }
	    
	  }

	  private static string MakeResponse(GenralType typeOfResponse, string message, Badge depBadge, string depCodeForMessage)
	  {
      RdbQuery query = GetQuery(typeOfResponse, message, depBadge);

      if (query == null)
        return new GenerateRequestFailureResponse().MakeResponse(message, depCodeForMessage, RequestFailureReason.RequestInvalid);

      var results = depBadge.PersistenceManager.GetEntities<DepHeader>(query);

      if (results.Count == 0)
        return new GenerateRequestFailureResponse().MakeResponse(message, depCodeForMessage, RequestFailureReason.NoMatch);

      if (results.Count == 1)
        return new GenerateInterrogationResponse().MakeResponse(results[0], message);

      return new GenerateInterrogationList().MakeResponse(results, message);
	  }

    private static RdbQuery GetQuery(GenralType typeOfResponse, string message, Badge depBadge)
    {
      switch (typeOfResponse)
      {
        case GenralType.InterrogationDucr:
          return GetDucrQuery(message, depBadge);
        case GenralType.InterrogationMucr:
          return GetMucrQuery(message, depBadge);
        case GenralType.InterrogationMawb:
          return GetMawbQuery(message, depBadge);
        case GenralType.InterrogationHawb:
          return GetHawbQuery(message, depBadge);
        case GenralType.InterrogationShipper:
          return GetShipperQuery(message, depBadge);
        case GenralType.InterrogationConsignee:
          return GetConsigneeQuery(message, depBadge);
      }

      // Any other type yields null, which MakeResponse reports as RequestInvalid.
      return null;
    }

    private static RdbQuery GetDucrQuery(string message, Badge depBadge)
    {
      string sub = null;
      string ducr = message.StartsWith("DUCR=") ? message.Substring(5) : message;
      if (string.IsNullOrEmpty(ducr)) return null;

      // A reference may carry a part suffix after " /". For example, "DUCR=1GBABC123 /12A" gives
      // ducr 1GBABC123 and sub 12A. A trailing " /" with nothing after it leaves sub empty, so the
      // plain DUCR query is used.
      var index = ducr.IndexOf(" /");
      if (index != -1)
      {
        sub = ducr.Substring(index + 2);
        ducr = ducr.Substring(0, index);
      }

      // A DUCR is a digit, two upper-case letters, then 1 to 32 upper-case letters, digits,
      // hyphens or brackets. The part must be 1 to 3 digits with an optional letter.
      if (!RegexLibrary.TestValid("^[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}$", ducr)) return null;
      if (!string.IsNullOrEmpty(sub))
      {
        if (!RegexLibrary.TestValid("^[0-9]{1,3}[A-Z]?$", sub)) return null;
        return DepHeaderQueries.GetDepHeadersByDucrQuery(ducr, sub, depBadge);
      }
      return DepHeaderQueries.GetDepHeadersByDucrQuery(ducr, depBadge);
    }

    private static RdbQuery GetMucrQuery(string message, Badge depBadge)
    {
      var mucr = message.StartsWith("MUCR=") ? message.Substring(5) : message;
      // Accepts three forms. The first is A: plus three letters or three digits and eight digits,
      // as in A:ABC12345678. The second is C: plus three letters, three alphanumerics and up to 27
      // more. The third is GB/ plus 1 to 32 characters.
      if (!RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", mucr)) return null;
      return DepHeaderQueries.GetDepHeadersByMucrQuery(mucr, depBadge);
    }

    private static RdbQuery GetMawbQuery(string message, Badge depBadge)
    {
      var mucr = message.StartsWith("MAWB=") ? message.Substring(5) : message;
      // Three letters of either case or three digits, then a hyphen and eight digits, as in
      // 123-45678901.
      if (!RegexLibrary.TestValid("^([A-Za-z]{3}|[0-9]{3})-[0-9]{8}$", mucr)) return null;
      return DepHeaderQueries.GetDepHeadersByMawbQuery(mucr, depBadge);
    }

    private static RdbQuery GetHawbQuery(string message, Badge depBadge)
    {
      var hawb = message.StartsWith("HAWB=") ? message.Substring(5) : message;
      // At least six characters, all upper-case letters or digits.
      if (hawb.Length < 6 || !RegexLibrary.TestValid("^[A-Z0-9]*$", hawb)) return null; 
      return DepHeaderQueries.GetDepHeadersByHawbQuery(hawb, depBadge);
    }

    private static RdbQuery GetShipperQuery(string message, Badge depBadge)
    {
      var shipperMatch = message.StartsWith("SHPR=") ? message.Substring(5) : message;
      // Shipper and consignee text need only be five characters long; no pattern is applied.
      if (shipperMatch.Length < 5) return null; 
      return DepHeaderQueries.GetDepHeadersByShipperQuery(shipperMatch, depBadge);
    }

    private static RdbQuery GetConsigneeQuery(string message, Badge depBadge)
    {
      var consigneeCheck = message.StartsWith("CNSE=") ? message.Substring(5) : message;
      if (consigneeCheck.Length < 5) return null; 
      return DepHeaderQueries.GetDepHeadersByConsigneeQuery(consigneeCheck, depBadge);
    }
	}
}
