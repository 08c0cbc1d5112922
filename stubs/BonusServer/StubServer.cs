// Stand-in for the loyalty bonus server: an in-memory HttpListener program on loopback.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BonusServer.Plugin.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BonusServer.Stub
{
    public class StubServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string auth;
        private readonly Dictionary<long, BillTransaction> trans = new Dictionary<long, BillTransaction>();
        private readonly List<BonusMove> moves = new List<BonusMove>();

        public StubServer(string prefix, string predId, string password)
        {
            listener.Prefixes.Add(prefix);
            auth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(predId + ":" + password));
        }

        public static void Main(string[] args)
        {
            new StubServer(args[0], args[1], args[2]).Start();
            Console.WriteLine("Listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() => { while (true) Handle(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            object result = null;
            if (context.Request.Headers["Authorization"] != auth)
                response.StatusCode = 401;
            else
            {
                try
                {
                    JObject body = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                    result = Answer(context.Request.Url.AbsolutePath.Trim('/'), body);
                }
                catch (KeyNotFoundException)
                {
                    response.StatusCode = 404;
                }
                catch (Exception)
                {
                    response.StatusCode = 400;
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(result));
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        private object Answer(string path, JObject body)
        {
            switch (path)
            {
                case "GetBonusSum":
                    var sum = body.ToObject<GetBonusSumParam>();
                    return new GetBonusSumResult { BonusSum = Balance(sum.CardId, null), BonusActive = Balance(sum.CardId, sum.ClientDate) };
                case "BillTransactAdd":
                    var bill = body.ToObject<BillTransactParam>();
                    if (bill.PaySum > Balance(bill.CardId, bill.BillDate))
                        throw new InvalidOperationException();
                    return Add(bill);
                case "ConfirmTran":
                    return Commit(trans[(long)body["TranId"]]);
                case "CancelTran":
                    BillTransaction tran = trans[(long)body["TranId"]];
                    tran.IsCancel = true;
                    tran.DateCancel = DateTime.Now.ToString("s");
                    foreach (BonusMove move in moves.Where(m => m.TranId == tran.TranId))
                        move.DateCancel = tran.DateCancel;
                    return tran.TranId;
                case "CardReplace":
                    var replace = body.ToObject<CardReplaceParam>();
                    int carried = Balance(replace.OldCardId, null);
                    Commit(Add(new BillTransactParam { PredId = replace.PredId, NodeId = replace.NodeId, CardId = replace.OldCardId, BillDate = replace.ClientDate, PaySum = carried }));
                    Commit(Add(new BillTransactParam { PredId = replace.PredId, NodeId = replace.NodeId, CardId = replace.NewCardId, BillDate = replace.ClientDate, AddSum = carried }));
                    return carried;
                case "AddMultiTran":
                    var bonus = body.ToObject<AddBonuseParam>();
                    foreach (string card in bonus.Cards)
                        Commit(Add(new BillTransactParam { PredId = bonus.PredId, NodeId = bonus.NodeId, CardId = card, BillDate = bonus.ClientDate, AddSum = bonus.AddSum, ExpireDate = bonus.ExpireDate }));
                    return bonus.Cards.Count;
                case "BonusMove":
                    return moves.Where(m => m.Id >= (long)body["StartId"] && m.Id <= (long)body["LastId"]).ToList();
                default:
                    throw new KeyNotFoundException();
            }
        }

        private BillTransaction Add(BillTransactParam bill)
        {
            var tran = new BillTransaction
            {
                TranId = trans.Count + 1, PredId = bill.PredId, NodeId = bill.NodeId, CardId = bill.CardId, DocId = bill.DocId,
                AddSum = bill.AddSum, PaySum = bill.PaySum, DateCreate = DateTime.Now, DateStart = bill.BillDate.AddDays(bill.BonusDelay),
                IsEndLess = string.IsNullOrEmpty(bill.ExpireDate), DateEnd = bill.ExpireDate
            };
            trans[tran.TranId] = tran;
            return tran;
        }

        private long Commit(BillTransaction tran)
        {
            tran.IsCommit = true;
            foreach (int amount in new[] { tran.AddSum, -tran.PaySum }.Where(a => a != 0))
                moves.Add(new BonusMove
                {
                    Id = moves.Count + 1, Amount = amount, CardId = tran.CardId, DocId = tran.DocId, NodeId = tran.NodeId, PredId = tran.PredId,
                    TranId = tran.TranId, TranDate = tran.DateStart, DateEnd = tran.DateEnd, DateReg = DateTime.Now
                });
            return tran.TranId;
        }

        // Without a date, every move that is not cancelled; with one, accruals count only from their start to their end.
        private int Balance(string cardId, DateTime? at)
        {
            return moves.Where(m => m.CardId == cardId && m.DateCancel == null && (at == null || m.Amount < 0 ||
                m.TranDate <= at && (string.IsNullOrEmpty(m.DateEnd) || DateTime.Parse(m.DateEnd, CultureInfo.InvariantCulture) >= at))).Sum(m => m.Amount);
        }
    }
}
