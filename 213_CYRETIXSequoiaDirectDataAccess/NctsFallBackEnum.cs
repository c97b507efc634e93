namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>NsctsFallBack Type.</summary>
    /// <remarks> [Sequoia].[dbo].[NctsFallBack] Table.</remarks>
    public enum NctsFallBackEnum
    {
        /// <summary>None.</summary>
        None = 0,
        /// <summary>Not in fallback.</summary>
        [PrimaryKey("454cdac7-b7e9-42cf-a945-9fbe00a7cc1a")]
        Notinfallback,
        /// <summary>Manual.</summary>
        [PrimaryKey("5f1da0ec-ecea-4abd-8c08-9fbe00a7db63")]
        Manual,
        /// <summary>Electronic.</summary>
        [PrimaryKey("b0b3e5fb-88e2-49a3-847d-9fbe00a7f056")]
        Electronic
    }
}
