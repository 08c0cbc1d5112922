/*
 * Names the card whose balance moves to a new card; StubServer answers with the amount carried.
 * ToString lists all five fields as name=value pairs.
 */
using System;

namespace BonusServer.Plugin.Models
{
    public class CardReplaceParam : ICardReplaceParam
    {
        public string PredId { get; set; }
        public string NodeId { get; set; }
        public string OldCardId { get; set; }
        public string NewCardId { get; set; }
        public DateTime ClientDate { get; set; }

        public override string ToString()
        {
            return string.Format("PredId={0}, NodeId={1}, OldCardId={2}, NewCardId={3}, ClientDate={4}",
                PredId, NodeId, OldCardId, NewCardId, ClientDate);
        }
    }
}
