/*
 * Stores a license string encrypted with Crypto, either in a file or, through the subclass, in a
 * registry value under the current user. Every Save and Load logs any exception and returns false
 * or an empty string instead of throwing. A missing license and a failed read therefore look the
 * same to callers.
 */
namespace BradeBex.Utilities
{
    using BelteLin.Infrastructure;
    using Microsoft.Win32;
    using System;
    using System.IO;

    public class SW2LicenseFile
    {
        protected static readonly int VERSION = 1;
        private string m_path;

        public string Path
        {
            get { return this.m_path; }
        }

        public SW2LicenseFile(string path)
        {
            this.m_path = path;
        }

        /// <summary>
        /// License - Encryption
        /// </summary>
        public virtual bool Save(string text)
        {
            // StreamWriter creates the file or overwrites it, so each Save replaces the previous
            // license text.
            bool result = false;

            try
            {
                string encrypt = Crypto.Encrypt(text);
                using (TextWriter stream = new StreamWriter(m_path))
                {
                    stream.Write(encrypt);
                    stream.Close();

                    result = true;
                }
            }
            catch (Exception)
            {
                HMLogger.Instance.Log("Exception", BelteLin.Infrastructure.Feature.BradeBex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// License - Decryption
        /// </summary>
        public virtual string Load()
        {
            string result = string.Empty;

            try
            {
                // A missing file returns an empty string without logging.
                if (File.Exists(m_path) == false)
                {
                    return result;
                }

                var reader = new StreamReader(m_path);
                var text = reader.ReadToEnd();
                result = Crypto.Decrypt(text);
                reader.Close();
            }
            catch (Exception)
            {
                BelteLin.Infrastructure.HMLogger.Instance.Log("Exception", BelteLin.Infrastructure.Feature.BradeBex);
                result = string.Empty;
            }

            return result;
        }
    }

    /// <summary>
    /// Reads the Path as registry key and value name, split at the last backslash: "A\B\C" opens
    /// key "A\B" and uses value "C". A path with no backslash makes Substring throw, which is
    /// caught, so Save returns false and Load returns empty.
    /// </summary>
    class LicenseRegistryFile : SW2LicenseFile
    {
        public LicenseRegistryFile(string path)
            : base(path)
        {
        }

        public override bool Save(string text)
        {
            bool result = false;

            try
            {
                // Encrypt.
                var encrypt = Crypto.Encrypt(text);

                // Registry.
                var RegistryPath = Path.Substring(0, Path.LastIndexOf('\\'));
                var RegistryKeyName = Path.Substring(Path.LastIndexOf('\\') + 1);

                // The key is opened writable and is created when it does not exist yet.
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(RegistryPath, true);
                if (Key == null)
                {
                    Key = Registry.CurrentUser.CreateSubKey(RegistryPath);
                }

                if (Key != null)
                {
                    Key.SetValue(RegistryKeyName, encrypt);
                }

                result = true;
            }
            catch (Exception)
            {
                BelteLin.Infrastructure.HMLogger.Instance.Log("Exception", BelteLin.Infrastructure.Feature.BradeBex);
                result = false;
            }

            return result;
        }

        public override string Load()
        {
            string result = string.Empty;

            try
            {
                var RegistryPath = Path.Substring(0, Path.LastIndexOf('\\'));
                var RegistryKeyName = Path.Substring(Path.LastIndexOf('\\') + 1);

                // Lookup in current user, then local machine.
                RegistryKey Key = Registry.CurrentUser.OpenSubKey(RegistryPath);
                if (Key == null)
                {
                    Key = Registry.LocalMachine.OpenSubKey(RegistryPath);
                }

                if (Key == null)
                {
                    return string.Empty;
                }

                // Missing values default to an empty string. A value that is not a string makes
                // the cast throw, and the catch then returns empty.
                string Data = (string)Key.GetValue(RegistryKeyName, string.Empty);
                if (string.Empty == Data)
                {
                    return string.Empty;
                }

                result = Crypto.Decrypt(Data);
            }
            catch (Exception)
            {
                BelteLin.Infrastructure.HMLogger.Instance.Log("Exception");
                result = string.Empty;
            }

            return result;
        }
    }
    
}
