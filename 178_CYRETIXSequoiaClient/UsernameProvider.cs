/*
 * Returns the user name tied to the current thread, read fresh on each call.
 */
using System;

public class UsernameProvider
{
    public string GetUserName()
    {
        return Environment.UserName;
    }
}
