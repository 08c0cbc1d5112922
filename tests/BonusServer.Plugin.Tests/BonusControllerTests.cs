/*
 * Runs BonusController against a StubServer that starts on a free loopback port when the class
 * first initializes, so all tests share its transactions and moves; each test therefore uses its
 * own card ids. xUnit builds a new instance per test, so the constructor calls Init with the right
 * password each time. Refusal reads the HTTP status from the WebException a refused call throws.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using BonusServer.Plugin.Controllers;
using BonusServer.Plugin.Models;
using BonusServer.Stub;
using Xunit;

namespace BonusServer.Plugin.Tests
{
    public class BonusControllerTests
    {
        private const string PredId = "7";
        private static readonly string Host = StartServer();
        private readonly BonusController controller = new BonusController();

        public BonusControllerTests()
        {
            controller.Init(Host, PredId, "secret");
        }

        private static string StartServer()
        {
            // Binding port 0 makes the OS pick a free port; the listener is stopped at once so
            // StubServer can take that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string host = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            new StubServer(host, PredId, "secret").Start();
            return host;
        }

        private IGetBonusSumResult Balance(string cardId)
        {
            // PredId and NodeId stay 0; StubServer's GetBonusSum reads only CardId and ClientDate.
            return controller.GetBonusSum(new GetBonusSumParam { CardId = cardId, ClientDate = DateTime.Now });
        }

        private IBillTransaction Bill(string cardId, int addSum, int bonusDelay = 0)
        {
            return controller.BillTransactAdd(new BillTransactParam
            {
                PredId = PredId, NodeId = "1", CardId = cardId, BillDate = DateTime.Now, DocId = "D1", AddSum = addSum, BonusDelay = bonusDelay
            });
        }

        private void AddBonuses(int addSum, params string[] cardIds)
        {
            var param = new AddBonuseParam { PredId = PredId, NodeId = "1", AddSum = addSum, ClientDate = DateTime.Now };
            foreach (string cardId in cardIds)
                param.AddCard(cardId);
            controller.AddBonuses(param);
        }

        private static HttpStatusCode Refusal(Action call)
        {
            return ((HttpWebResponse)Assert.Throws<WebException>(call).Response).StatusCode;
        }

        [Fact]
        public void GetBonusSum_DelayedAccrualCountsInSumButNotActive()
        {
            // BonusDelay 1 puts the accrual's TranDate a day after now, so BonusSum, which takes
            // no date, counts 100, while BonusActive at ClientDate now counts 0.
            controller.ConfirmTran(PredId, "1", Bill("C1", 100, bonusDelay: 1).TranId);
            IGetBonusSumResult sum = Balance("C1");
            Assert.Equal(100, sum.BonusSum);
            Assert.Equal(0, sum.BonusActive);
        }

        [Fact]
        public void BillTransaction_ConfirmRaisesBalance_CancelTakesItBack()
        {
            IBillTransaction tran = Bill("C2", 50);
            Assert.Equal(50, tran.AddSum);
            // Before ConfirmTran the stub holds the transaction but no move, so the balance is
            // still 0.
            Assert.Equal(0, Balance("C2").BonusSum);
            controller.ConfirmTran(PredId, "1", tran.TranId);
            Assert.Equal(50, Balance("C2").BonusActive);
            // Cancel stamps DateCancel on the transaction's move, which drops it from both
            // balances.
            controller.CancelTran(PredId, "1", "D1", tran.TranId);
            Assert.Equal(0, Balance("C2").BonusSum);
        }

        [Fact]
        public void CardReplace_CarriesBalanceToNewCard()
        {
            AddBonuses(30, "C3");
            var param = new CardReplaceParam { PredId = PredId, NodeId = "1", OldCardId = "C3", NewCardId = "C4", ClientDate = DateTime.Now };
            // Trace: C3 holds 30; the replace writes -30 on C3 and +30 on C4 and returns the 30
            // carried.
            Assert.Equal(30, controller.CardReplace(param));
            Assert.Equal(0, Balance("C3").BonusSum);
            Assert.Equal(30, Balance("C4").BonusSum);
        }

        [Fact]
        public void GetBonusMoves_ReturnsMovesInIdRange()
        {
            long tranId = Bill("C5", 20).TranId;
            controller.ConfirmTran(PredId, "1", tranId);
            IBonusMoves all = controller.GetBonusMoves(PredId, "1", 0, long.MaxValue);
            // Single works because a bill with only AddSum yields one move; a zero PaySum writes
            // none.
            long id = Enumerable.Range(0, all.GetBonusMovesCount).Select(all.GetBonusMove).Single(m => m.TranId == tranId).Id;
            IBonusMoves one = controller.GetBonusMoves(PredId, "1", id, id);
            Assert.Equal(1, one.GetBonusMovesCount);
            Assert.Equal("C5", one.GetBonusMove(0).CardId);
            Assert.Equal(20, one.GetBonusMove(0).Amount);
        }

        [Fact]
        public void AddBonuses_CreditsEveryCard()
        {
            AddBonuses(15, "C6", "C7");
            Assert.Equal(15, Balance("C6").BonusSum);
            Assert.Equal(15, Balance("C7").BonusSum);
        }

        [Fact]
        public void WrongPassword_IsRefused()
        {
            controller.Init(Host, PredId, "wrong");
            Assert.Equal(HttpStatusCode.Unauthorized, Refusal(() => Balance("C1")));
        }

        [Fact]
        public void UnknownTranId_IsRefused()
        {
            // 999999 is far above the ids these tests create, so the lookup fails and StubServer
            // answers 404.
            Assert.Equal(HttpStatusCode.NotFound, Refusal(() => controller.ConfirmTran(PredId, "1", 999999)));
        }

        [Fact]
        public void Native_FactoryParamGivesBalance_RefusedCallGivesNonZeroStatus()
        {
            AddBonuses(40, "C8");
            IBonusControllerNtv native = controller;
            IGetBonusSumParam param;
            // The native interface hands out objects through out parameters and returns a status
            // code, 0 on success as these asserts expect.
            native.CreateGetBonusSumParamInstance(out param);
            param.CardId = "C8";
            param.ClientDate = DateTime.Now;
            IGetBonusSumResult result;
            Assert.Equal(0, native.GetBonusSum(param, out result));
            Assert.Equal(40, result.BonusSum);
            // A refused call gives a non-zero status here instead of throwing the WebException
            // seen in the other tests.
            Assert.NotEqual(0, native.ConfirmTran(PredId, "1", 999999));
        }
    }
}
