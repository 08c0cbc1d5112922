/*
 * A bill transaction as the server returns it; its TranId is what later confirm and cancel calls
 * pass back.
 */
using System;

namespace BonusServer.Plugin.Models
{
    public class BillTransaction : IBillTransaction
    {
        public long TranId { get; set; }
        public string PredId { get; set; }
        public string NodeId { get; set; }
        public string CardId { get; set; }
        public DateTime DateCreate { get; set; }
        public string DocId { get; set; }
        public int AddSum { get; set; }
        public int PaySum { get; set; }
        public DateTime DateStart { get; set; }
        public bool IsEndLess { get; set; }
        /// <summary>
        /// DateEnd and DateCancel are strings; StubServer copies ExpireDate into DateEnd and writes
        /// DateCancel in the sortable "s" format.
        /// </summary>
        public string DateEnd { get; set; }
        public bool IsCancel { get; set; }
        public string DateCancel { get; set; }
        public bool IsCommit { get; set; }
    }
}
