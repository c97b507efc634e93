namespace CYRETIX.Sequoia.Client.Infrastructure
{
    
    /// <summary>
    /// ValidationDialogViewObject is used to define a custom view for the ValidationDialog
    /// control: an image index and a message.
    /// </summary>
    public class ValidationDialogViewObject
    {
        public int ImageIndex { get; set; }
        public string Message { get; set; }
    }
}
