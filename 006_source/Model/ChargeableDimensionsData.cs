namespace CYRETIX.Sequoia.JobService.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
	/// Used for single dimension retrieval
	/// </summary>
	public class ChargeableDimensionsData : IChargeableDimensionData
	{
		/// <summary>
		/// Gets or sets ChargeableDimensionId
		/// </summary>
		public Guid ChargeableDimensionId { get; set; }

		/// <summary>
		/// Gets or sets ChargeableVolumeId
		/// </summary>
		public Guid ChargeableVolumeId { get; set; }

		/// <summary>
		/// Gets or sets NumberOfPieces
		/// </summary>
        public int NumberOfPieces { get; set; }

		/// <summary>
		/// Gets or sets Length
		/// </summary>
		public decimal Length { get; set; }

		/// <summary>
		/// Gets or sets Width
		/// </summary>
		public decimal Width { get; set; }

		/// <summary>
		/// Gets or sets Height
		/// </summary>
		public decimal Height { get; set; }

		/// <summary>
		/// Gets or sets GrossWeight
		/// </summary>
		public decimal GrossWeight { get; set; }

		/// <summary>
		/// Gets or sets PackageKindId
		/// </summary>
		public Guid? PackageKindId { get; set; }

		/// <summary>
		/// Gets or sets Marks
		/// </summary>
		public string Marks { get; set; }
	}
}
