/*
 * Request for moves with ids from startId to lastId, both inclusive in StubServer, sent as an
 * anonymous JSON object.
 */
namespace BonusServer.Plugin.WebRequests
{
    public class BonusMoveWebRequest : WebRequestBase
    {
        public BonusMoveWebRequest(string predId, long startId, long lastId)
            : base("BonusMove", new { PredId = predId, StartId = startId, LastId = lastId })
        {
        }
    }
}
