/*
 * Balance query for one card; PredId and NodeId are int here, unlike the string ids elsewhere, so
 * callers must parse them.
 */
using System;

namespace BonusServer.Plugin.Models
{
    public class GetBonusSumParam : IGetBonusSumParam
    {
        public int PredId { get; set; }
        public int NodeId { get; set; }
        public string CardId { get; set; }
        public DateTime ClientDate { get; set; }
        public int Delay { get; set; }
    }
}
