// The point-of-sale host's part: creates the plug-in and calls it as the host does.
using System;
using BonusServer.Plugin.Controllers;
using BonusServer.Plugin.Models;

namespace Host
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Arguments are host, predId, password and cardId in that order; fewer than four throw
            // IndexOutOfRangeException.
            string predId = args[1], cardId = args[3];
            var bonus = new BonusController();
            bonus.Init(args[0], predId, args[2]);
            // GetBonusSumParam takes PredId as int, so a non-numeric predId fails here with
            // FormatException.
            var sumParam = new GetBonusSumParam { PredId = int.Parse(predId), CardId = cardId, ClientDate = DateTime.Now };
            IGetBonusSumResult sum = bonus.GetBonusSum(sumParam);
            Console.WriteLine("BonusSum={0}, BonusActive={1}", sum.BonusSum, sum.BonusActive);
            IBillTransaction tran = bonus.BillTransactAdd(new BillTransactParam
            {
                PredId = predId, NodeId = "1", CardId = cardId, BillDate = DateTime.Now, DocId = "1", AddSum = 100
            });
            Console.WriteLine("TranId={0}, AddSum={1}, DateStart={2}", tran.TranId, tran.AddSum, tran.DateStart);
            bonus.ConfirmTran(predId, "1", tran.TranId);
            // A fresh ClientDate is needed: with StubServer the accrual starts at its BillDate, no
            // earlier than the first ClientDate, so reusing that date could leave the 100 out of
            // BonusActive.
            sumParam.ClientDate = DateTime.Now;
            sum = bonus.GetBonusSum(sumParam);
            Console.WriteLine("BonusSum={0}, BonusActive={1}", sum.BonusSum, sum.BonusActive);
            // Ids 1 to long.MaxValue cover every move the server has stored, for all cards, not
            // only cardId.
            IBonusMoves moves = bonus.GetBonusMoves(predId, "1", 1, long.MaxValue);
            for (int i = 0; i < moves.GetBonusMovesCount; i++)
            {
                IBonusMove move = moves.GetBonusMove(i);
                Console.WriteLine("Move {0}: CardId={1}, Amount={2}, TranId={3}", move.Id, move.CardId, move.Amount, move.TranId);
            }
            bonus.Final();
        }
    }
}
