/*
 * Collects ODBC data source names and their servers from the registry for later lookup.
 * DatabasesClass opens three ODBC.INI keys in turn, reusing its regKey field, and passes each to
 * PopulateDatabaseDictFromReg. That method builds a DatabaseRegistryClass per subkey to read its
 * Database and Server values. The databases dictionary serves only as a set of names, with every
 * value empty; serverList gains one server each time a new name is added.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace CALBETOR.Outlook.Library {
    /// <summary>
    /// Wraps one ODBC data source subkey; databaseName and serverName end as empty strings when the
    /// subkey is missing or unreadable, or the value is absent.
    /// </summary>
    class DatabaseRegistryClass {
        public RegistryKey tempKey;
        public string registryKey;
        public FormDataClass formData = new FormDataClass();
        public string databaseName = "";
        public string serverName = "";
        private OLIClientTypeClassBASE oliBase = new OLIClientTypeClassBASE();

        public DatabaseRegistryClass(RegistryKey regKey, string subKeyName) {
            registryKey = regKey.ToString();
            if ((registryKey != "") && (registryKey != null)) {
                // This call sits outside the try, so a failure here reaches the caller's handler
                // and stops reading the remaining keys.
                tempKey = regKey.OpenSubKey(subKeyName);
                if (tempKey != null) {
                    try {
                        if (tempKey.GetValue("Database")?.ToString() != null) {
                            databaseName = tempKey.GetValue("Database")?.ToString();
                        }
                        // A missing Server value becomes an empty string, which the caller treats
                        // as an unusable entry.
                        serverName = tempKey.GetValue("Server")?.ToString() ?? "";
                    } catch (NullReferenceException) {
                        databaseName = "";
                        serverName = "";
                    } catch (Exception exc) {
                        oliBase.ErrorLog(exc, 39, ".ctor");
                        databaseName = "";
                        serverName = "";
                    }
                    // The catches fall through to here, so the subkey is closed even when reading
                    // its values failed.
                    tempKey.Close();
                }
            }
        }
    }

    /// <summary>
    /// Gathers data sources from the current user's ODBC.INI key and both the 64-bit and 32-bit
    /// machine ODBC.INI views, in that order.
    /// </summary>
    public class DatabasesClass {
        public RegistryKey regKey;
        public Dictionary<string, string> databases = new Dictionary<string, string>();
        public List<string> serverList = new List<string>();
        private OLIClientTypeClassBASE oliBase = new OLIClientTypeClassBASE();

        public DatabasesClass() {
            databases.Clear();
            serverList.Clear();

            // One try covers all three keys, so an exception on an earlier key means the later
            // keys are never read.
            try {
                regKey = Registry.CurrentUser.OpenSubKey("Software\\ODBC\\ODBC.INI\\", false);
                PopulateDatabaseDictFromReg(regKey);
                regKey?.Close();

                regKey = Registry.LocalMachine.OpenSubKey("Software\\ODBC\\ODBC.INI\\", false);
                PopulateDatabaseDictFromReg(regKey);
                regKey?.Close();

                regKey = Registry.LocalMachine.OpenSubKey("Software\\Wow6432Node\\ODBC\\ODBC.INI\\", false);
                PopulateDatabaseDictFromReg(regKey);

                // Each key is closed once its data sources are read.
                regKey?.Close();
            } catch (Exception exc) {
                oliBase.ErrorLog(exc, 71, ".ctor");
            }
        }

        public void PopulateDatabaseDictFromReg(RegistryKey regKey) {
            // OpenSubKey returns null when the key does not exist, so an absent ODBC.INI view is
            // skipped.
            if (regKey == null) {
                return;
            }
            foreach (string subKeyName in regKey.GetSubKeyNames()) {
                DatabaseRegistryClass thisKey = new DatabaseRegistryClass(regKey, subKeyName);
                if ((thisKey.databaseName != "") && (thisKey.serverName != "")) {
                    try {
                        // The first source found for a name wins, so current-user entries take
                        // precedence over machine ones. If "Sales" is under the user key with
                        // server A and under the machine key with server B, only A is added.
                        if (!databases.ContainsKey(thisKey.databaseName)) {
                            databases.Add(thisKey.databaseName, "");
                            serverList.Add(thisKey.serverName);
                        }
                    } catch (Exception exc) {
                        oliBase.ErrorLog(exc, 93, "PopulateDatabaseDictFromReg");
                    }
                }
            }
        }

    }
}
