using System;

namespace FensaFen.Common.EntityModel {
  /// <summary>
  /// Generates Guid values with better index behavior in relational databases.
  /// </summary>
  /// <remarks>
  /// Reference: 'The Cost of GUIDs as Primary Keys' 
  /// http://www.informit.com/articles/article.aspx?p=25862&seqNum=7
  /// </remarks>
  public static class GuidComb {
    /// <summary>
    /// Creates and returns a new <see cref="System.Guid"/>.
    /// </summary>
    /// <returns>A new Guid value.</returns>
    public static Guid NewComb() {
      byte[] guidArray = System.Guid.NewGuid().ToByteArray();

      DateTime now = System.DateTime.UtcNow;
      TimeSpan ts = new TimeSpan(now.Ticks - msBaseDateTicks);
      TimeSpan timeOfDay = new TimeSpan(now.Ticks - new DateTime(now.Year, now.Month, now.Day).Ticks);

      // Convert to a byte array
      //°Note that SQL Server is accurate to 1/300th of a millisecond so we divide by 3.333333
      byte[] daysArray = BitConverter.GetBytes(ts.Days);
      byte[] msecsArray = BitConverter.GetBytes((long)(timeOfDay.TotalMilliseconds / 3.333333));

      // Reverse the bytes to match SQL Servers ordering  
      Array.Reverse(daysArray);
      Array.Reverse(msecsArray);

      // Copy the bytes into the guid  
      Array.Copy(daysArray, daysArray.Length - 2, guidArray, guidArray.Length - 6, 2);
      Array.Copy(msecsArray, msecsArray.Length - 4, guidArray, guidArray.Length - 4, 4);

      return new System.Guid(guidArray);
    }

    /// @if suppressInternal
    public static DateTime GetDateFromComb(Guid guid) {
      byte[] daysArray = new byte[4];
      byte[] msecsArray = new byte[4];
      byte[] guidArray = guid.ToByteArray();

      // Copy the date parts of the guid to the respecitive byte arrays. 
      Array.Copy(guidArray, guidArray.Length - 6, daysArray, 2, 2);
      Array.Copy(guidArray, guidArray.Length - 4, msecsArray, 0, 4);

      // Reverse the arrays to put them into the appropriate order
      Array.Reverse(daysArray);
      Array.Reverse(msecsArray);

      // Convert the bytes to ints
      int days = BitConverter.ToInt32(daysArray, 0);
      int msecs = BitConverter.ToInt32(msecsArray, 0);

      DateTime retVal = msBaseDate.AddDays(days);
      retVal = retVal.AddMilliseconds(msecs * 3.333333);

      return retVal;
    }
    /// @endif
    private static DateTime msBaseDate = new DateTime(1900, 01, 01);
    private static long msBaseDateTicks = msBaseDate.Ticks;
  }
}
