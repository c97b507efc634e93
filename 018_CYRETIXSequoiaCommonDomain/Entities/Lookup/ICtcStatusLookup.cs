namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CTC Status Lookup interface
    /// </summary>
    public interface ICtcStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Status Lookup instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC Status Lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC MRN deletion is allowed
        /// </summary>
        bool CanDeleteDeclaration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether a CTC deletion reason is required
        /// </summary>
        bool ReasonForDeletionRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC Movement header deletion is allowed
        /// </summary>
        bool CanDeleteMovement { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC is declaration
        /// </summary>
        bool IsDeclaration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC is arrival
        /// </summary>
        bool IsArrival { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC is unloading
        /// </summary>
        bool IsUnloading { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC is released
        /// </summary>
        bool IsReleased { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC is presentation
        /// </summary>
        bool IsPresentation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC arrival deletion is allowed
        /// </summary>
        bool CanDeleteArrival { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC unloading remarks deletion is allowed
        /// </summary>
        bool CanDeleteUnloadingRemarks { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup is used to determine whether CTC Status should be omitted
        /// </summary>
        bool IsOmittedFromStatusSearch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a CTC Status lookup can be updated manually
        /// </summary>
        bool CanUpdateManually { get; set; }
    }
}
