/*
 * Request to ConfirmTran with pred, node and transaction id; StubServer reads only TranId.
 */
namespace BonusServer.Plugin.WebRequests
{
    public class ConfirmTranWebRequest : WebRequestBase
    {
        public ConfirmTranWebRequest(string predId, string nodeId, long tranId)
            : base("ConfirmTran", new { PredId = predId, NodeId = nodeId, TranId = tranId })
        {
        }
    }
}
