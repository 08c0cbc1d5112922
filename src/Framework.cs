/*
 * Holds settings that every web request reads: Init stores host, predId and password in static
 * properties, so calling it on any instance replaces them for all callers, and it must run before
 * the first request. The logger writes to BonusServer.Plugin.log beside the assembly.
 */
using System.IO;
using NLog;

namespace BonusServer.Plugin
{
    public class Framework
    {
        public static readonly Logger Logger = CreateLogger();

        public static string Host { get; private set; }
        public static string PredId { get; private set; }
        public static string Password { get; private set; }

        private static Logger CreateLogger()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(Framework).Assembly.Location), "BonusServer.Plugin.log");
            return new LogFactory().Setup().LoadConfiguration(c => c.ForLogger().WriteToFile(file)).GetLogger("BonusServer.Plugin");
        }

        public void Init(string host, string predId, string password)
        {
            Host = host;
            PredId = predId;
            Password = password;
        }
    }
}
