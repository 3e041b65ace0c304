/*
 * Starts the Windows Forms application and keeps the state its forms share as static fields. A
 * dialog writes a choice, such as the OLM path or the IMAP client, and the value holds until
 * another write, so the order in which dialogs run decides what is set. DecryptString turns Base64
 * text into a UTF-8 string with AES: it takes the IV from the text and the key from a SHA-256 hash
 * of a passphrase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;

namespace OLMFileExporter
{
    static class Program
    {
        public static string ToPST;
        public static string MBoxSingleFile;
        public static string AllOutputLocation;
        public static string OutputType;
        public static string MType;
        public static string OLMFile = string.Empty;
        public static string LogPATH;
        public static string FileExtension;
        public static string strNewFolder;
        public static string selectedPath;

        public static bool IgnoreEmpty;
        public static bool isDateFilterSelected;
        public static bool isAttachmentSingle;
        public static bool isDefaultFoldersIMAP;
        public static bool isNewFolder;
        public static bool isTimeZoneUsed;
        public static bool show;
        public static bool isDemo = true;

        public static DateTime startDateFilter;
        public static DateTime endDateFilter;
        public static int hour_timezone;
        public static int min_timezone;
        public static TimeZoneInfo selectedTimeZone;

        public static List<olmClass> arrNodes = new List<olmClass>();
        public static List<string> arrSelectedFolders = new List<string>();
        public static List<string> arrPurchasedLicense = new List<string>();

        public static ImapClient client;
        public static MainForm objMainForm;

        public static string licFileName;
        public static string EncryptText;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Stored before Run so the main window is reachable through Program.
            objMainForm = new MainForm();
            Application.Run(objMainForm);
        }

        /// <summary>
        /// Decrypts a Base64 text whose first 16 bytes are the AES IV; the AES key is the SHA-256 of the given key.
        /// </summary>
        public static string DecryptString(string key, string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            using (SHA256 sha = SHA256.Create())
            {
                // A key of any length hashes to 32 bytes, so the cipher always runs as AES-256.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                // Input shorter than 16 bytes gives a short IV, which the IV setter rejects with
                // an exception.
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Uses the default CBC mode with PKCS7 padding. For example, 64 decoded bytes
                    // leave 48 ciphertext bytes, which is three blocks. A wrong key usually fails
                    // the padding check and throws.
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
                }
            }
        }
    }
}
