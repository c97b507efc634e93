/*
 * Plain holder for the three summary values the logged-in users view shows as text.
 */
namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public class LoggedInUsersViewObject
    {
        public int MaxConcurrentUsers {  get; set; }
        public string CurrentDate { get; set;}
        public int NumberOfLoggedInUsers { get; set; }
    }
}
