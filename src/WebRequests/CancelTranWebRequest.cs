/*
 * Request to CancelTran whose body holds only the transaction id, with no PredId or NodeId.
 */
namespace BonusServer.Plugin.WebRequests
{
    public class CancelTranWebRequest : WebRequestBase
    {
        public CancelTranWebRequest(long tranId)
            : base("CancelTran", new { TranId = tranId })
        {
        }
    }
}
