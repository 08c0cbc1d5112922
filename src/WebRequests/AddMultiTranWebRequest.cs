/*
 * Request to the AddMultiTran path whose JSON body is the whole multi-card parameter object.
 */
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.WebRequests
{
    public class AddMultiTranWebRequest : WebRequestBase
    {
        public AddMultiTranWebRequest(IAddBonuseParam param)
            : base("AddMultiTran", param)
        {
        }
    }
}
