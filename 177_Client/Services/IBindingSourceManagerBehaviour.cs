namespace CYRETIX.Sequoia.Client.Infrastructure.Services
{
}
