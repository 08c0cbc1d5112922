/*
 * COM-visible bonus-card controller that offers each operation two ways: through IBonusController,
 * where failures surface as exceptions, and through IBonusControllerNtv, whose explicit members
 * run the same public method inside Status and return an int code instead. Each operation logs its
 * inputs through Framework.Logger, builds a request object from the WebRequests namespace and
 * returns what its SendRequest yields. Native callers first get empty parameter objects from the
 * Create*Instance factories, fill them, then pass them back into the operations. Init, Final,
 * CardReplace and AddBonuses on the native interface are matched by the public methods themselves,
 * so they are not wrapped by Status.
 */
using System;
using System.Runtime.InteropServices;
using BonusServer.Plugin.Controllers;
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.Controllers
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object only through the two interfaces it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AC8AACC0-2025-4026-91F1-7B1FF2BA50ED")]
    [ComVisible(true)]
    public class BonusController : IBonusController, IBonusControllerNtv
    {
        /// <summary>
        /// The password is passed on to Framework.Init but left out of the log line; the Framework
        /// instance is not kept by the controller.
        /// </summary>
        public void Init(string host, string predId, string password)
        {
            Framework.Logger.Info("Init(Host=[" + host + "] predId=" + predId + ")");

            Framework framework = new Framework();
            framework.Init(host, predId, password);
        }

        public void Final()
        {
            Framework.Logger.Info("Final");
            // Collecting and then waiting for pending finalizers means finalizers of objects that
            // became unreachable have run before Final returns to the caller.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public IGetBonusSumResult GetBonusSum(IGetBonusSumParam param)
        {
            // A null param throws here, before any request is built or sent.
            Framework.Logger.Info("GetBonusSum (PredId=" + param.PredId + ", CardId=" + param.CardId + ")");

            // The response is requested as the concrete GetBonusSumResult, which is handed back to
            // the caller as IGetBonusSumResult.
            IGetBonusSumResult result = 
                new WebRequests.GetBonusSumWebRequest(param).SendRequest<GetBonusSumResult>();

            // Reads both fields of the result, so a null result would throw here rather than reach
            // the caller.
            Framework.Logger.Info(string.Format("BonusSum={0}, BonusActive={1}", result.BonusSum, result.BonusActive));

            return result;
        }

        public IBillTransaction BillTransactAdd(IBillTransactParam param)
        {
            Framework.Logger.Info(string.Format("BillTransactionAdd ({0})", param));

            return new WebRequests.BillTransactAddWebRequest(param).SendRequest<BillTransaction>();
        }

        public void ConfirmTran(string predId, string nodeId, long tranId)
        {
            Framework.Logger.Info(string.Format("Confirm transaction (PredId={0}, nodeId={1}, tranId={2})",
                predId, nodeId, tranId));

            // Uses the non-generic SendRequest; whatever it returns is discarded, so only an
            // exception signals failure.
            new WebRequests.ConfirmTranWebRequest(predId, nodeId, tranId).SendRequest();
        }

        public void CancelTran(string predId, string nodeId, string docId, long tranId)
        {
            Framework.Logger.Info(string.Format("Cancel transaction (PredId={0}, nodeId={1}, docId={2}, tranId={3})",
                predId, nodeId, docId, tranId));

            new WebRequests.CancelTranWebRequest(tranId).SendRequest();
        }

        public long CardReplace(ICardReplaceParam param)
        {
            Framework.Logger.Info(string.Format("CardReplace ({0})", param));

            // Here the non-generic SendRequest's value is returned as the long result.
            return new WebRequests.CardReplaceWebRequest(param).SendRequest();
        }

        public IBonusMoves GetBonusMoves(string predId, string nodeId, DateTime startDate)
        {
            Framework.Logger.Info(string.Format("GetBonusMoves (PredId={0}, nodeId={1}, startDate={2})",
                predId, nodeId, startDate));

            return new BonusMoves();
        }

        public IBonusMoves GetBonusMoves(string predId, string nodeId, long lastId)
        {
            Framework.Logger.Info(string.Format("GetBonusMoves (PredId={0}, nodeId={1}, lastId={2})",
                predId, nodeId, lastId));

            return new BonusMoves();
        }

        public IBonusMoves GetBonusMoves(string predId, string nodeId, long startId, long lastId)
        {
            Framework.Logger.Info(string.Format("GetBonusMoves (PredId={0}, nodeId={1}, startId={2}, lastId={3})",
                predId, nodeId, startId, lastId));

            // Only predId, startId and lastId go into the request; nodeId appears in the log line.
            var bonusMoves = new WebRequests.BonusMoveWebRequest(predId, startId, lastId).SendRequest<System.Collections.Generic.List<BonusMove>>();
            BonusMoves result = new BonusMoves();
            // Copies the fetched list into a new BonusMoves so the caller receives it through the
            // IBonusMoves accessors.
            result.Moves.AddRange(bonusMoves);
            return result;
        }

        public long AddBonuses(IAddBonuseParam param)
        {
            Framework.Logger.Info("AddBonuses");

            new WebRequests.AddMultiTranWebRequest(param).SendRequest();
            return 0;
        }

        /// <summary>
        /// Factories for native callers: each hands out a new, empty concrete parameter object
        /// through an out parameter, to be filled and passed back into the operations below.
        /// </summary>
        void IBonusControllerNtv.CreateGetBonusSumParamInstance(out IGetBonusSumParam instance)
        {
            instance = new GetBonusSumParam();
        }

        void IBonusControllerNtv.CreateBillTransactParamInstance(out IBillTransactParam instance)
        {
            instance = new BillTransactParam();
        }

        void IBonusControllerNtv.CreateCardReplaceParamInstance(out ICardReplaceParam instance)
        {
            instance = new CardReplaceParam();
        }

        void IBonusControllerNtv.CreateAddBonuseParamInstance(out IAddBonuseParam instance)
        {
            instance = new AddBonuseParam();
        }

        /// <summary>
        /// Returns 0 with the result on success; on failure returns the exception's HResult and
        /// leaves result null.
        /// </summary>
        int IBonusControllerNtv.GetBonusSum(IGetBonusSumParam param, out IGetBonusSumResult result)
        {
            return Status(() => GetBonusSum(param), out result);
        }

        int IBonusControllerNtv.BillTransactAdd(IBillTransactParam param, out IBillTransaction result)
        {
            return Status(() => BillTransactAdd(param), out result);
        }

        int IBonusControllerNtv.ConfirmTran(string predId, string nodeId, long tranId)
        {
            return Status(() => ConfirmTran(predId, nodeId, tranId));
        }

        int IBonusControllerNtv.CancelTran(string predId, string nodeId, string docId, long tranId)
        {
            return Status(() => CancelTran(predId, nodeId, docId, tranId));
        }

        int IBonusControllerNtv.GetBonusMoves(string predId, string nodeId, DateTime startDate, out IBonusMoves result)
        {
            return Status(() => GetBonusMoves(predId, nodeId, startDate), out result);
        }

        /// <summary>
        /// COM has no method overloading, so the native interface gives each GetBonusMoves overload
        /// its own name.
        /// </summary>
        int IBonusControllerNtv.GetBonusMoves1(string predId, string nodeId, long lastId, out IBonusMoves result)
        {
            return Status(() => GetBonusMoves(predId, nodeId, lastId), out result);
        }

        int IBonusControllerNtv.GetBonusMoves2(string predId, string nodeId, long startId, long lastId, out IBonusMoves result)
        {
            return Status(() => GetBonusMoves(predId, nodeId, startId, lastId), out result);
        }

        /// <summary>
        /// The result is captured in a closure: if call throws, value is never assigned and stays
        /// null, which the class constraint permits, so result is null whenever the status is
        /// non-zero.
        /// </summary>
        private static int Status<T>(Func<T> call, out T result) where T : class
        {
            T value = null;
            int status = Status(() => { value = call(); });
            result = value;
            return status;
        }

        /// <summary>
        /// Swallows every exception: it is logged and its HResult is returned instead of
        /// propagating, so a caller sees 0 for success and any other value as the failure code.
        /// </summary>
        private static int Status(Action call)
        {
            try
            {
                call();
                return 0;
            }
            catch (Exception e)
            {
                Framework.Logger.Error(e);
                return e.HResult;
            }
        }
    }
}
