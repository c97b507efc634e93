namespace CYRETIX.Sequoia.Client.Transportation.Events
{
    #region Using Directives

    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    #endregion

    /// <summary>
    /// CreateCollectionNoteEvent class
    /// </summary>
    public class CreateCollectionNoteEvent: CompositeEvent<IEntityIdentifier>
    {

    }
}
