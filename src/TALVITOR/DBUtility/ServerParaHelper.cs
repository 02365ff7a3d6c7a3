// ServerParaHelper: the default connection parameters of the remote exam server, read in plain text from the
// program's config file (appSettings RemoteProvider, RemoteHost, RemotePort, RemoteUser, RemotePassword).
using System;
using System.Configuration;

namespace TALVITOR.DBUtility
{
    public static class ServerParaHelper
    {
        /// <summary>
        /// Gives the configured server: provider, host (for SQLite the folder of the server database), user,
        /// password and port. machineNo and maxSpanCount come from PubConstant.GetRemoteEncryptSettings; the
        /// parameters are stored plain, so nothing is decrypted with them. The slot does not change the result:
        /// every remote slot names the same server.
        /// </summary>
        public static void GetDBConnectParas(string machineNo, int maxSpanCount, DatabaseType slot,
            out string host, out DBProviderEnum provider, out string user, out string pwd, out int port)
        {
            string providerName = Read("RemoteProvider");
            provider = providerName.Equals("SQLClient", StringComparison.OrdinalIgnoreCase)
                ? DBProviderEnum.SQLClient
                : DBProviderEnum.SQLite;
            host = Read("RemoteHost");
            user = Read("RemoteUser");
            pwd = Read("RemotePassword");
            int value;
            port = int.TryParse(Read("RemotePort"), out value) ? value : 0;
        }

        private static string Read(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
