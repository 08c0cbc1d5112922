/*
 * Parameters for crediting one AddSum to several cards at once; Cards is get-only, so cards go in
 * through AddCard, and duplicate card ids are kept.
 */
using System;
using System.Collections.Generic;

namespace BonusServer.Plugin.Models
{
    public class AddBonuseParam : IAddBonuseParam
    {
        public string PredId { get; set; }
        public string NodeId { get; set; }
        public int AddSum { get; set; }
        public DateTime ClientDate { get; set; }
        public string ExpireDate { get; set; }

        public List<string> Cards { get; } = new List<string>();

        public void AddCard(string cardId)
        {
            Cards.Add(cardId);
        }
    }
}
