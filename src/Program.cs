/*
 * Appends a line mapping a hostname to the loopback address onto the Windows hosts file, and
 * prints the browser hint only when that append succeeds; any failure is printed instead of
 * thrown.
 */
using System;
using System.IO;

namespace DnsSetup
{
    class Program
    {
        /// <summary>
        /// The leading newline keeps the entry off the file's last line when the file does not end
        /// in a newline.
        /// </summary>
        const string HostsEntry = "\n127.0.0.1 devsite.example";

        static void Main(string[] args)
        {
            Console.WriteLine("Added to the host entry :");
            if (ModifyHostsFile(HostsEntry))
                Console.WriteLine("You can now enter devsite.example:6969 in your browser");
        }

        public static bool ModifyHostsFile(string entry)
        {
            try
            {
                // The path is built from the System folder, and AppendText creates the file if it
                // is missing; a refused write lands in the catch below.
                using (StreamWriter sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), @"drivers\etc\hosts")))
                {
                    sw.WriteLine(entry);
                    return true; // Success
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false; // Error occurred
            }
        }
    }
}
