/*
 * Launches the server installer executable, with the launcher's current directory as its working
 * directory, then returns without waiting for it to exit.
 */
using System;
using System.Diagnostics;

namespace CYRETIX.Sequoia.Install.Launcher;

internal class Program
{
    private static void Main(string[] args)
    {
        new Process
        {
            StartInfo = 
            {
                FileName = "CYRETIX.Sequoia.Server.Installer.exe",
                WorkingDirectory = Environment.CurrentDirectory
            }
        }.Start();
    }
}
