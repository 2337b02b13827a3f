using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using ZenmeMex.Preferences;

namespace ZenmeMex.SQLSvr.ConnectionPoolWrapper
{
    /// <summary>
    /// The program's connections and the parameter store.
    /// Connections: the profiles the user has used are kept in ConnectionProfiles.xml in the
    /// user's application-data folder (SQLLab sub folder); passwords are never stored. A profile is
    /// connected once the engine has answered LabSetConnection for it with a handle (RegisterConnection,
    /// called by the session's database helper); the first time, OnConnected is raised.
    /// Parameters: stored through ZenmeMex.Preferences.TParaBase.
    /// </summary>
    public static class TConnectionManager
    {
        #region Types
        public delegate void void_ConnectionProfile(ConnectionProfile aProfile);
        #endregion

        #region Fields
        private const string C_ProfileFileName = "ConnectionProfiles.xml";
        private static readonly object FLock = new object();
        private static List<ConnectionProfile> FProfiles;
        private static readonly Dictionary<string, int> FConnected = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private static bool FHasBeenMigrated;
        #endregion

        #region Events
        /// <summary>
        /// Raised when a profile becomes connected; may be raised on any thread.
        /// </summary>
        public static event void_ConnectionProfile OnConnected;
        #endregion

        #region Profiles
        /// <summary>
        /// The profiles the user has used, most recent first.
        /// </summary>
        public static List<ConnectionProfile> Profiles
        {
            get
            {
                lock (FLock)
                {
                    if (FProfiles == null)
                    {
                        FProfiles = LoadProfiles();
                    }
                    return new List<ConnectionProfile>(FProfiles);
                }
            }
        }

        /// <summary>
        /// The folder of the profile file: %APPDATA%\SQLLab.
        /// </summary>
        public static string ProfileFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SQLLab"); }
        }

        /// <summary>
        /// Puts a profile first in the profile list and saves the list.
        /// </summary>
        public static void AddProfile(ConnectionProfile aProfile)
        {
            if (aProfile == null || !aProfile.IsValid)
            {
                return;
            }
            lock (FLock)
            {
                if (FProfiles == null)
                {
                    FProfiles = LoadProfiles();
                }
                FProfiles.RemoveAll(p => string.Equals(p.ProfileString, aProfile.ProfileString, StringComparison.OrdinalIgnoreCase));
                FProfiles.Insert(0, aProfile);
                SaveProfiles(FProfiles);
            }
        }

        private static List<ConnectionProfile> LoadProfiles()
        {
            List<ConnectionProfile> lList = new List<ConnectionProfile>();
            string lFile = Path.Combine(ProfileFolder, C_ProfileFileName);
            if (!File.Exists(lFile))
            {
                return lList;
            }
            try
            {
                XmlDocument lDoc = new XmlDocument();
                lDoc.Load(lFile);
                foreach (XmlElement lNode in lDoc.GetElementsByTagName("Profile"))
                {
                    ConnectionProfile lProfile = ConnectionProfile.Parse(lNode.InnerText);
                    lProfile.CurrentSchema = lNode.GetAttribute("Schema");
                    if (lProfile.IsValid)
                    {
                        lList.Add(lProfile);
                    }
                }
            }
            catch (Exception)
            {
                // A damaged file is read as an empty list and rewritten on the next save.
            }
            return lList;
        }

        private static void SaveProfiles(List<ConnectionProfile> aProfiles)
        {
            try
            {
                Directory.CreateDirectory(ProfileFolder);
                XmlWriterSettings lSettings = new XmlWriterSettings();
                lSettings.Indent = true;
                using (XmlWriter lWriter = XmlWriter.Create(Path.Combine(ProfileFolder, C_ProfileFileName), lSettings))
                {
                    lWriter.WriteStartElement("ConnectionProfiles");
                    foreach (ConnectionProfile lProfile in aProfiles)
                    {
                        lWriter.WriteStartElement("Profile");
                        lWriter.WriteAttributeString("Schema", lProfile.CurrentSchema);
                        lWriter.WriteString(lProfile.ProfileString);
                        lWriter.WriteEndElement();
                    }
                    lWriter.WriteEndElement();
                }
            }
            catch (IOException)
            {
                // The list stays in memory when the file cannot be written.
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
        #endregion

        #region Connections
        /// <summary>
        /// Records that the engine holds connection aHandle for aProfileString. The first time a
        /// profile becomes connected it is added to the profile list and OnConnected is raised.
        /// A negative handle removes the connection.
        /// </summary>
        public static void RegisterConnection(string aProfileString, int aHandle)
        {
            if (string.IsNullOrEmpty(aProfileString))
            {
                return;
            }
            bool lNew = false;
            lock (FLock)
            {
                if (aHandle < 0)
                {
                    FConnected.Remove(aProfileString);
                }
                else
                {
                    lNew = !FConnected.ContainsKey(aProfileString);
                    FConnected[aProfileString] = aHandle;
                }
            }
            if (lNew)
            {
                ConnectionProfile lProfile = ConnectionProfile.Parse(aProfileString);
                AddProfile(lProfile);
                void_ConnectionProfile lHandler = OnConnected;
                if (lHandler != null)
                {
                    lHandler(lProfile);
                }
            }
        }

        /// <summary>
        /// The engine's connection handle for a profile, or -1 when it is not connected.
        /// </summary>
        public static int GetConnHandle(string aProfileString)
        {
            if (string.IsNullOrEmpty(aProfileString))
            {
                return -1;
            }
            lock (FLock)
            {
                int lHandle;
                return FConnected.TryGetValue(aProfileString, out lHandle) ? lHandle : -1;
            }
        }

        public static bool IsConnected(string aProfileString)
        {
            return GetConnHandle(aProfileString) >= 0;
        }

        /// <summary>
        /// True when every given profile is connected (and at least one is given).
        /// </summary>
        public static bool IsConnected(string[] aProfileStrings)
        {
            if (aProfileStrings == null || aProfileStrings.Length == 0)
            {
                return false;
            }
            foreach (string lProfile in aProfileStrings)
            {
                if (!IsConnected(lProfile))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether a job may run on a profile: the profile must name a server and a database. The
        /// connection itself is opened by the engine (LabSetConnection).
        /// </summary>
        public static bool CheckConnProfile(string aProfileString)
        {
            return !string.IsNullOrEmpty(aProfileString) && ConnectionProfile.Parse(aProfileString).IsValid;
        }

        /// <summary>
        /// As CheckConnProfile(string); aRequiredRights names server rights the job needs, which
        /// the engine checks when it runs the job.
        /// </summary>
        public static bool CheckConnProfile(string aProfileString, string[] aRequiredRights)
        {
            return CheckConnProfile(aProfileString);
        }

        /// <summary>
        /// The profile string of a connection profile (Data Source, Initial Catalog, User ID).
        /// </summary>
        public static string BuildConnectProfileString(ConnectionProfile aProfile)
        {
            return aProfile == null ? string.Empty : aProfile.ProfileString;
        }

        public static string BuildConnectProfileString(string aServer, string aDatabase, string aUser)
        {
            return new ConnectionProfile(aServer, aDatabase, aUser).ProfileString;
        }

        /// <summary>
        /// The text shown for a profile string: "server (user)".
        /// </summary>
        public static string ReverseConnectionString(string aProfileString)
        {
            if (string.IsNullOrEmpty(aProfileString))
            {
                return string.Empty;
            }
            return ConnectionProfile.Parse(aProfileString).DisplayName;
        }

        /// <summary>
        /// Splits a profile string into its server and authentication mode. The password is
        /// never part of a profile string, so aPassword is set to "".
        /// </summary>
        public static string ReverseConnectionString(string aProfileString, ref string aPassword, ref string aServer, ref SQLSvrAuthMode aAuthMode)
        {
            ConnectionProfile lProfile = ConnectionProfile.Parse(aProfileString);
            aPassword = string.Empty;
            aServer = lProfile.Server;
            aAuthMode = lProfile.AuthMode;
            return lProfile.DisplayName;
        }

        /// <summary>
        /// Set when stored settings were converted from an older layout, so that dependent
        /// settings can be brought in line once; the reader clears it.
        /// </summary>
        public static bool HasBeenMigrated
        {
            get { return FHasBeenMigrated; }
            set { FHasBeenMigrated = value; }
        }
        #endregion

        #region Password protection
        private const string C_KeyFileName = "ContextKey.bin";

        /// <summary>
        /// Encrypts a password written into a batch context file: AES with a random key made once
        /// per user and kept in the profile folder (ContextKey.bin); the result is base64 of the IV
        /// followed by the cipher text. "" stays "".
        /// </summary>
        public static string BMFEncrypt(string aPassword)
        {
            if (string.IsNullOrEmpty(aPassword))
            {
                return string.Empty;
            }
            using (Aes lAes = Aes.Create())
            {
                lAes.Key = GetContextKey();
                lAes.GenerateIV();
                byte[] lPlain = Encoding.UTF8.GetBytes(aPassword);
                byte[] lCipher;
                using (ICryptoTransform lEncryptor = lAes.CreateEncryptor())
                {
                    lCipher = lEncryptor.TransformFinalBlock(lPlain, 0, lPlain.Length);
                }
                byte[] lAll = new byte[lAes.IV.Length + lCipher.Length];
                Buffer.BlockCopy(lAes.IV, 0, lAll, 0, lAes.IV.Length);
                Buffer.BlockCopy(lCipher, 0, lAll, lAes.IV.Length, lCipher.Length);
                return Convert.ToBase64String(lAll);
            }
        }

        private static byte[] GetContextKey()
        {
            lock (FLock)
            {
                string lFile = Path.Combine(ProfileFolder, C_KeyFileName);
                if (File.Exists(lFile))
                {
                    byte[] lKey = File.ReadAllBytes(lFile);
                    if (lKey.Length == 32)
                    {
                        return lKey;
                    }
                }
                byte[] lNew = new byte[32];
                using (RandomNumberGenerator lRandom = RandomNumberGenerator.Create())
                {
                    lRandom.GetBytes(lNew);
                }
                Directory.CreateDirectory(ProfileFolder);
                File.WriteAllBytes(lFile, lNew);
                return lNew;
            }
        }
        #endregion

        #region Parameter store
        public static string GetStrParameterValue(TParaBase.SSParameterKey aKey)
        {
            return TParaBase.GetParameterValue(aKey);
        }

        public static int GetIntParameterValue(TParaBase.SSParameterKey aKey)
        {
            return TParaBase.GetIntParameterValue(aKey);
        }

        public static bool GetBolParameterValue(TParaBase.SSParameterKey aKey)
        {
            return TParaBase.GetBolParameterValue(aKey);
        }

        public static void SetParameterValue(TParaBase.SSParameterKey aKey, string aValue)
        {
            TParaBase.SetParameterValue(aKey, aValue);
        }
        #endregion
    }
}
