/*
 * Request to BillTransactAdd; Json.NET serializes every property of the parameter's runtime type
 * into the body.
 */
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.WebRequests
{
    public class BillTransactAddWebRequest : WebRequestBase
    {
        public BillTransactAddWebRequest(IBillTransactParam param)
            : base("BillTransactAdd", param)
        {
        }
    }
}
