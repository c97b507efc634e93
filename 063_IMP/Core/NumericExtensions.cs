// CYRETIX.Common.Core, which no file of the first commit holds, written from its caller (164's CDS declaration data provider
// passes its int page number and page size to PetaPoco's Page(long, long, ...) with ToLong()).
namespace CYRETIX.Common.Core
{
    public static class NumericExtensions
    {
        public static long ToLong(this int value)
        {
            return value;
        }
    }
}
