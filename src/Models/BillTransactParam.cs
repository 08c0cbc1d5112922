/*
 * Describes one bill on a card: bonus accrued (AddSum) and spent (PaySum) at BillDate. ToString
 * lists all nine fields as name=value pairs on one line.
 */
using System;

namespace BonusServer.Plugin.Models
{
    public class BillTransactParam : IBillTransactParam
    {
        public string PredId { get; set; }
        public string NodeId { get; set; }
        public string CardId { get; set; }
        public DateTime BillDate { get; set; }
        public string DocId { get; set; }
        public int AddSum { get; set; }
        public int PaySum { get; set; }
        /// <summary>
        /// StubServer treats a null or empty ExpireDate as endless and parses any other value with
        /// the invariant culture.
        /// </summary>
        public string ExpireDate { get; set; }
        /// <summary>
        /// StubServer starts the accrual BonusDelay days after BillDate.
        /// </summary>
        public int BonusDelay { get; set; }

        public override string ToString()
        {
            return string.Format("PredId={0}, NodeId={1}, CardId={2}, BillDate={3}, DocId={4}, AddSum={5}, PaySum={6}, ExpireDate={7}, BonusDelay={8}",
                PredId, NodeId, CardId, BillDate, DocId, AddSum, PaySum, ExpireDate, BonusDelay);
        }
    }
}
