/*
 * Dual COM interface for the controller, so clients can bind early through the vtable or late
 * through IDispatch. Its methods return their results directly and report failure by exception,
 * which COM interop hands to the caller as a failed HRESULT.
 */
using System;
using BonusServer.Plugin.Models;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Controllers
{
    [ComVisible(true)]
    [Guid("1FE7AFE9-53BB-4E08-B834-5E2DFF340DF2")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface IBonusController
    {
        void Init(string host, string predId, string password);
        void Final();
        IGetBonusSumResult GetBonusSum(IGetBonusSumParam param);
        IBillTransaction BillTransactAdd(IBillTransactParam param);
        void ConfirmTran(string predId, string nodeId, long tranId);
        void CancelTran(string predId, string nodeId, string docId, long tranId);
        long CardReplace(ICardReplaceParam param);

        /// <summary>
        /// When exported to COM, these overloads cannot share one name, so interop gives the second
        /// and third overloads decorated names.
        /// </summary>
        IBonusMoves GetBonusMoves(string predId, string nodeId, DateTime startDate);
        IBonusMoves GetBonusMoves(string predId, string nodeId, long lastId);
        IBonusMoves GetBonusMoves(string predId, string nodeId, long startId, long lastId);
        long AddBonuses(IAddBonuseParam param);
    }
}
