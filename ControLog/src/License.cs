using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using C1.Win.C1Command;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using GeneratorInterfaceLibrary;
using HumidityEngineLibrary;
using System.Text;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;

namespace ControLog
{
    /// <summary>
    /// Product software license. For this class to work properly, an organization must provide a registration key 
    /// to their users. The software will load the unlock any features if the key is valid.
    /// </summary> 
    /// <remarks>
    /// See the ControLogForm class SerialNumberDlg_FormClosing method.
    /// </remarks>
    public class License
    {
        #region Member Variables
        /// <summary>
        /// These fields are public so XmlSerializer writes and reads them; Save and Load carry only
        /// these two values.
        /// </summary>
        public byte[] m_keyCode = new byte[] { };
        public string m_userText = "";
        #endregion

        #region Constructors
        /// <summary>
        /// Hide constructor
        /// </summary>
        private License() { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Load a serialized license file.
        /// </summary>
        /// <param name="filename">
        /// The filename to load.
        /// </param><remarks>
        /// To use this method instead of <see cref="Create"/>, you must obtain a license file from the vendor. 
        /// </remarks>
        /// <returns>The license object.</returns>
        public static License Load(string filename)
        {
            // create license object
            License license = new License();

            // load license file
            FileStream fileStream = null;
            try
            {
                // open
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);

                // deserialize
                XmlSerializer x = new XmlSerializer(typeof(License));
                license = (License)x.Deserialize(fileStream);
            }
            catch (Exception e) { _ = e.Message; }
            finally
            {
                if (fileStream != null) { fileStream.Close(); }
            }

            // A missing or unreadable file is swallowed here and an empty license is returned, so
            // callers must check IsValid.
            return license;
        }

        /// <summary>
        /// Create a license by decrypting a support key.
        /// </summary>
        /// <param name="productKey">The product license key.</param>
        /// <param name="user">The user's name.</param>
        /// <param name="organization">the organization the user represents.</param>
        /// <returns>The license object.</returns>
        public static License Create(string productKey, string user, string organization)
        {
            // create license object
            License license = new License();

            try
            {
                // convert key string to bytes
                byte[] code = ConvertKeyString(productKey);

                // decrypt key
                string decodeText = DecryptKey(code);

                // convert to integer
                int key = Convert.ToInt32(decodeText);
                // The decrypted text must parse to an integer from 1 to 99999; anything else
                // leaves the user text empty, so IsValid fails.
                if (key > 0 & key < 100000)
                {
                    // license is valid, create value string
                    string licensee = user;
                    // The licensee text is "user (organization)", or just the user when the
                    // organization is empty; a null organization throws and is caught below.
                    if (organization.Length > 0) { licensee += " (" + organization + ")"; }
                    license.m_userText = licensee;
                    // The key code is the licensee text encrypted, so IsValid can decrypt it and
                    // compare it with m_userText.
                    license.m_keyCode = CreateKeyCode(license.m_userText);
                }
            }
            catch (Exception e) { _ = e.Message; }

            return license;
        }

        /// <summary>
        /// Returns the value the license has been generated for.
        /// </summary>
        /// <returns>A string object with the values</returns>
        public string GetUserInformation()
        {
            return m_userText;
        }

        /// <summary>
        /// Test the validity of a deserialized license file
        /// </summary>
        /// <returns>true if license file is valid, otherwise false</returns>
        public bool IsValid()
        {
            bool valid = false;

            // Empty user text is never valid, which covers the default license left by a failed
            // Load or Create.
            try { valid = (m_userText.Length > 0) && (DecryptKey(m_keyCode) == m_userText); }
            catch (Exception e) { _ = e.Message; }

            return valid;
        }

        /// <summary>
        /// Save results of a license check if license is valid
        /// </summary>
        /// <param name="fileName">The file that saves the license value(s)</param>
        public void Save(string fileName)
        {
            // This overwrites any existing file and writes whatever the license holds, valid or
            // not.
            TextWriter textWriter = new StreamWriter(fileName);
            try
            {
                XmlSerializer x = new XmlSerializer(typeof(License));
                x.Serialize(textWriter, this);
            }
            finally { textWriter.Close(); }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Creates an encryption key
        /// </summary>
        /// <returns>The encryption key object</returns>
        private static DESCryptoServiceProvider CreateKey()
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes("KEY_8CHR");
            // DES takes an 8-byte key and IV, so KeyPharse must encode to exactly eight ASCII
            // bytes; changing either value breaks every issued key and saved license.
            des.IV = Encoding.ASCII.GetBytes(ControLogForm.KeyPharse);
            return des;
        }
        private static string DecryptKey(byte[] keyCode)
        {
            string decodedText = "";

            try
            {
                MemoryStream ms = new MemoryStream(keyCode);
                DESCryptoServiceProvider des = CreateKey();
                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read);
                StreamReader sr = new StreamReader(cs);
                // Only the first line is read, matching the WriteLine in CreateKeyCode, so the
                // newline is not part of the compared text. For empty plaintext ReadLine gives
                // null, which Convert.ToInt32 turns into 0, and Create rejects it.
                decodedText = sr.ReadLine();
                sr.Close();
                cs.Close();
                ms.Close();
            }
            catch (Exception e) { _ = e.Message; }

            // Any decryption failure returns an empty string, so callers see a mismatch rather
            // than an exception.
            return decodedText;
        }
        private static byte[] ConvertKeyString(string keyCode)
        {
            // remove any seperators
            string trimmedText = "";
            // Dashes are dropped so keys can be grouped; every other character stays and must be a
            // hex digit.
            for (int i = 0; i < keyCode.Length; i++)
            {
                string s = keyCode.Substring(i, 1);
                if (s != "-") { trimmedText += s; }
            }

            // convert
            int arraySize = trimmedText.Length / 2;
            byte[] code = new byte[arraySize];

            for (int i = 0; i < arraySize; i++)
            {
                string text = trimmedText.Substring(i * 2, 2);
                // A non-hex pair throws FormatException, which Create catches, leaving the license
                // unlicensed.
                code[i] = Convert.ToByte(text, 16);
            }
            return code;
        }

        private static byte[] CreateKeyCode(string plainText)
        {
            MemoryStream ms = new MemoryStream();
            DESCryptoServiceProvider des = CreateKey();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cs);
            sw.WriteLine(plainText);
            sw.Close();
            cs.Close();
            byte[] code = ms.ToArray();
            ms.Close();

            return code;
        }
        #endregion
    }
}
