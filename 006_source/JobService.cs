namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService
    {
    }
}
