using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Security;
using System.Web;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace GoogleAdsenseChecker
{
    /// <summary>
    /// Utilities class to handle useful functions
    /// </summary>
    public sealed class Utilities
    {
        /// <summary>
        /// pinvokes 
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Registry key location for startup programs
        /// </summary>
        private const string REGISTRY_STARTUP_KEY = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Method used to set desired application startup type : normal or hidden (in tray)
        /// </summary>
        public static void SetApplicationStarup(bool runAtStartup)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(REGISTRY_STARTUP_KEY, true))
            {
                string executableName = Assembly.GetExecutingAssembly().Location;
                if (runAtStartup)
                {
                    // A true argument writes the Run entry with the -hide switch, so the program
                    // starts in the tray at logon.
                    rk.SetValue(Path.GetFileNameWithoutExtension(executableName), executableName + " -hide");
                }
                else
                {
                    // Passing false means a missing entry is ignored instead of raising an
                    // exception.
                    rk.DeleteValue(Path.GetFileNameWithoutExtension(executableName), false);
                }
                rk.Close();
            }
        }

        /// <summary>
        /// Get app startup state
        /// </summary>
        /// <returns>Application startup state</returns>
        public static bool IsStartupSet()
        {
            bool isSet = false;
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(REGISTRY_STARTUP_KEY))
            {
                string executableName = Assembly.GetExecutingAssembly().Location;
                // The entry name is the executable's file name without extension, for example
                // "Checker" for C:\App\Checker.exe. An entry with that name counts as set whatever
                // path it holds.
                if (rk.GetValue(Path.GetFileNameWithoutExtension(executableName)) != null)
                {
                    isSet = true;
                }
                rk.Close();
            }
            return isSet;
        }

        /// <summary>
        /// Encrypt plaint text using LocalMachine DataProtectionScope
        /// </summary>
        /// <returns>Base64 encoded string (encrypted)</returns>
        public static string EncryptString(string plainText)
        {
            // Empty or whitespace-only text is not encrypted, and null is returned instead.
            if (plainText.Trim() == string.Empty)
            {
                return null;
            }
            //create salt from application information
            byte[] entropyBytes = createEntropyBytes();

            byte[] plainBytes = Encoding.Unicode.GetBytes(plainText);
            // LocalMachine scope lets any account on this machine decrypt the value, but the data
            // cannot be decrypted on another machine.
            byte[] buffer = ProtectedData.Protect(plainBytes, entropyBytes, DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// Dencrypt Base64 encoded string and return clear value
        /// </summary>
        /// <returns>Clear String</returns>
        public static string DencryptString(string cypher)
        {
            // Empty or whitespace-only input returns null, matching what EncryptString returns for
            // blank text.
            if (cypher.Trim() == string.Empty)
            {
                return null;
            }
            byte[] entropyBytes = createEntropyBytes();
            // Input that is not valid Base64 throws FormatException here.
            byte[] buffer = Convert.FromBase64String(cypher);
            // The entropy must match the value used by EncryptString exactly. Otherwise Unprotect
            // throws CryptographicException.
            byte[] plainBytes = ProtectedData.Unprotect(buffer, entropyBytes, DataProtectionScope.LocalMachine);
            return Encoding.Unicode.GetString(plainBytes);
        }

        /// <summary>
        /// Create salt based on application information
        /// </summary>
        private static byte[] createEntropyBytes()
        {
            // The entropy includes the executable's full path, so moving or renaming the program,
            // or changing the product name, leaves earlier ciphertexts impossible to decrypt.
            string entropyBytesStr = string.Format("{0}-{1}", Application.ProductName, Assembly.GetExecutingAssembly().Location);
            return Encoding.Unicode.GetBytes(entropyBytesStr);
        }
        /// <summary>
        /// Get CSV from a listview
        /// </summary>
        public static string GetCSVFromListView(ListView list)
        {
            StringBuilder builder = new StringBuilder();

            //  get headers
            foreach (ColumnHeader header in list.Columns)
            {
                // Every field is wrapped in double quotes, a quote inside it is doubled, and each
                // line ends with CRLF.
                builder.AppendFormat("\"{0}\",", header.Text.Replace("\"", "\"\""));
            }
            // remove trailing comma
            builder.Remove(builder.Length - 1, 1);

            // add carrierage return
            builder.AppendFormat("\r\n");

            // go through all items and build csv line
            foreach (ListViewItem item in list.Items)
            {
                // SubItems include the item's own text as the first entry, so each row lines up
                // with the headers.
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    builder.AppendFormat("\"{0}\",", subItem.Text.Replace("\"", "\"\""));
                }
                // remove trailing comma
                builder.Remove(builder.Length - 1, 1);

                // add carrierage return
                builder.AppendFormat("\r\n");
            }

            return builder.ToString();
        }
    }
}
