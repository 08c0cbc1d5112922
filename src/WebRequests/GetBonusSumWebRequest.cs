/*
 * Request to GetBonusSum whose JSON body is the balance query parameter object.
 */
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.WebRequests
{
    public class GetBonusSumWebRequest : WebRequestBase
    {
        public GetBonusSumWebRequest(IGetBonusSumParam param)
            : base("GetBonusSum", param)
        {
        }
    }
}
