namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    
}
