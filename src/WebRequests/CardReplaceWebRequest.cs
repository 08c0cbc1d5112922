/*
 * Request to CardReplace whose body carries both card ids and the client date.
 */
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.WebRequests
{
    public class CardReplaceWebRequest : WebRequestBase
    {
        public CardReplaceWebRequest(ICardReplaceParam param)
            : base("CardReplace", param)
        {
        }
    }
}
