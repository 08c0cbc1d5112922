/*
 * IUnknown-only interface for native callers, with strings marshalled as BSTR and objects as
 * interface pointers. Parameter objects come from the Create*Instance factories, are filled by the
 * caller, then passed into the operations. Most operations return an int status and hand data back
 * through out parameters, so the failure code travels as a value instead of an exception.
 */
using System;
using System.Runtime.InteropServices;
using BonusServer.Plugin.Models;

namespace BonusServer.Plugin.Controllers
{
    #region CreateInterface

    [Guid("E71AB218-74DA-4244-A87E-1F78A6701911")]
    [InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IBonusControllerNtv
    {
        #region Functions
        
        /// <summary>
        /// Each string crosses the boundary as a BSTR, so the native caller allocates and frees
        /// these strings with the BSTR allocation functions.
        /// </summary>
        void Init([MarshalAs(UnmanagedType.BStr)]string host, [MarshalAs(UnmanagedType.BStr)]string predId, 
            [MarshalAs(UnmanagedType.BStr)]string password);

        void Final();

        /// <summary>
        /// The out parameter returns a COM interface pointer; the caller owns that reference and
        /// releases it when done.
        /// </summary>
        void CreateGetBonusSumParamInstance([MarshalAs(UnmanagedType.Interface)]out IGetBonusSumParam instance);

        void CreateBillTransactParamInstance([MarshalAs(UnmanagedType.Interface)]out IBillTransactParam instance);

        void CreateCardReplaceParamInstance([MarshalAs(UnmanagedType.Interface)]out ICardReplaceParam instance);

        void CreateAddBonuseParamInstance([MarshalAs(UnmanagedType.Interface)]out IAddBonuseParam instance);

        #endregion

        #region Method

        /// <summary>
        /// Interop turns the int return into the method's retval, so the COM call itself succeeds
        /// and the status sits in that value: 0 on success, else the caught exception's HResult.
        /// </summary>
        int GetBonusSum(
            [MarshalAs(UnmanagedType.Interface)]IGetBonusSumParam param, [MarshalAs(UnmanagedType.Interface)]out IGetBonusSumResult result);

        int BillTransactAdd(
            [MarshalAs(UnmanagedType.Interface)]IBillTransactParam param, [MarshalAs(UnmanagedType.Interface)]out IBillTransaction result);

        int ConfirmTran(
            [MarshalAs(UnmanagedType.BStr)]string predId, [MarshalAs(UnmanagedType.BStr)]string nodeId, long tranId);

        int CancelTran(
            [MarshalAs(UnmanagedType.BStr)]string predId, [MarshalAs(UnmanagedType.BStr)]string nodeId,
            [MarshalAs(UnmanagedType.BStr)]string docId, long tranId);

        /// <summary>
        /// Returns the long result rather than a status, so a failure arrives as the HRESULT of the
        /// COM call itself, not as a returned code.
        /// </summary>
        long CardReplace(
            [MarshalAs(UnmanagedType.Interface)]ICardReplaceParam param);

        /// <summary>
        /// DateTime is marshalled as an OLE Automation DATE value, the default for COM.
        /// </summary>
        int GetBonusMoves(
            [MarshalAs(UnmanagedType.BStr)]string predId, [MarshalAs(UnmanagedType.BStr)]string nodeId,
            DateTime startDate, [MarshalAs(UnmanagedType.Interface)]out IBonusMoves result);

        /// <summary>
        /// Separate names stand in for the managed GetBonusMoves overloads, since COM has no
        /// overloading.
        /// </summary>
        int GetBonusMoves1(
            [MarshalAs(UnmanagedType.BStr)]string predId, [MarshalAs(UnmanagedType.BStr)]string nodeId,
            long lastId, [MarshalAs(UnmanagedType.Interface)]out IBonusMoves result);

        int GetBonusMoves2(
            [MarshalAs(UnmanagedType.BStr)]string predId, [MarshalAs(UnmanagedType.BStr)]string nodeId,
            long startId, long lastId, [MarshalAs(UnmanagedType.Interface)]out IBonusMoves result);

        long AddBonuses(
            [MarshalAs(UnmanagedType.Interface)]IAddBonuseParam param);
        
        #endregion
    }

    #endregion
}
