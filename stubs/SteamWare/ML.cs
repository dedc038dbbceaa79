// Stand-in for the maker's SteamWare library: settings from appSettings, session kept in memory.
using System.Collections.Generic;
using System.Configuration;

namespace SteamWare.memLayer
{
    public static class ML
    {
        // sessione: un processo = una sessione
        private static readonly Dictionary<string, object> session = new Dictionary<string, object>();

        public static int CRI(string key)
        {
            return int.Parse(ConfigurationManager.AppSettings[key]);
        }

        public static bool CRB(string key)
        {
            return bool.Parse(ConfigurationManager.AppSettings[key]);
        }

        public static void setSessionVal(string key, object val)
        {
            session[key] = val;
        }

        public static bool isInSessionObject(string key)
        {
            return session.ContainsKey(key);
        }

        public static object objSessionObj(string key)
        {
            return session[key];
        }

        public static void emptySessionVal(string key)
        {
            session.Remove(key);
        }
    }
}
