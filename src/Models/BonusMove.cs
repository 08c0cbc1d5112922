/*
 * One signed change to a card's balance: StubServer writes a positive Amount for AddSum and a
 * negative one for PaySum, linked to its transaction by TranId.
 */
using System;

namespace BonusServer.Plugin.Models
{
    public class BonusMove : IBonusMove
    {
        public int Amount { get; set; }
        public string CardId { get; set; }
        public string DateEnd { get; set; }
        public DateTime DateReg { get; set; }
        public string DocId { get; set; }
        public long Id { get; set; }
        public string NodeId { get; set; }
        public string PredId { get; set; }
        public DateTime TranDate { get; set; }
        public long TranId { get; set; }
        /// <summary>
        /// In StubServer a non-null DateCancel drops the move from both balances.
        /// </summary>
        public string DateCancel { get; set; }
    }
}
