// Stand-in for the FensaFen framework (FensaFen.Rdb): the SQL dialect of a relational data source (identifier quoting,
// parameter names). Opening connections through ADO.NET is not part of this stand-in.
using System;

namespace FensaFen.Rdb
{
  [Serializable]
  public class AdoHelper
  {
    public AdoHelper()
    {
      QuotePrefix = string.Empty;
      QuoteSuffix = string.Empty;
      ParameterPrefix = "@";
    }

    public string QuotePrefix { get; set; }
    public string QuoteSuffix { get; set; }
    public string ParameterPrefix { get; set; }

    public string QuoteIdentifier(string pName) { return QuotePrefix + pName + QuoteSuffix; }

    public string ParameterName(int pIndex) { return ParameterPrefix + "p" + pIndex; }
  }
}
