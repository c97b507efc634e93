namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS
{
	using System;

  public static class CdsDeclarationLrnBuilder
  {
    public static string BuildCdsDeclarationLrnSerialNumberAndDate(int lrnSerialNumber)
    {
      //Handle the "skipped" serial numbers by simply returning null
      if (lrnSerialNumber < 1)
        return null;

      //LRN must be in the format yymmdd0000000001
      return string.Format("{0:yyMMdd}", DateTime.Now) + string.Format("{0}", lrnSerialNumber.ToString().PadLeft(10, '0'));
    }
  }
}
