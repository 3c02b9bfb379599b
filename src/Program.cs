/*
 * Starts PCInfo.exe, or the path given as the first argument, under fixed user credentials once
 * the file is found to exist. It runs the program from the program's own folder with no window,
 * waits for it to end, and prints any launch error.
 */
using System;
using System.Diagnostics;
using System.Security;

namespace Launcher {
    class Program {
        static void Main(string[] args) {
            string appName = @"PCInfo.exe"; // Default app
            string username = @"Administrator"; // Specify the username
            string password = @"<password>"; // Specify the password

            // Only the first argument is used, and any others are ignored.
            if (args.Length > 0) {
                appName = args[0];
            }

            // A relative name resolves against the current directory.
            var file = new System.IO.FileInfo(appName);
            if (!file.Exists) {
                Console.WriteLine($"{appName} does not exist");
                return;
            } else {
                Console.WriteLine($"{appName} exist");
                Console.WriteLine($"Directory => {file.DirectoryName}");
            }

            try {
                // Convert password to SecureString
                var securePassword = new SecureString();
                // ProcessStartInfo.Password takes a SecureString, so the plain string is copied
                // into one character by character.
                foreach (char c in password) {
                    securePassword.AppendChar(c);
                }

                // Start the process as another user
                var process = Process.Start(new ProcessStartInfo {
                    WorkingDirectory = file.DirectoryName,
                    FileName = appName,
                    Verb = "runas",
                    UserName = username,
                    Password = securePassword, // Use SecureString for password
                    Domain = "", // Specify domain if needed
                    UseShellExecute = false, // Required for credentials
                    CreateNoWindow = true // Optional
                });

                // Process.Start can return null, so the wait is guarded.
                if (process != null) {
                    Console.WriteLine("Process started with admin rights.");
                    process.WaitForExit(); // Optional
                }
            } catch (Exception ex) {
                Console.WriteLine($"Error: {ex.Message}");
                // The pause happens only on failure, so the error stays readable before the
                // console closes.
                Console.ReadKey(); // Pause before exit
            }
        }
    }
}
