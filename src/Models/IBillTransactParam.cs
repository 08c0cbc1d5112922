/*
 * Input object for BillTransactAdd, created for native callers by CreateBillTransactParamInstance.
 * Strings cross as BSTR, and BillDate is the only DateTime field.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [ComVisible(true)]
    [Guid("E21668AA-5419-4C4C-A200-AF41BE661902")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBillTransactParam
    {
        string PredId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NodeId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string CardId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        DateTime BillDate { get; set; }

        string DocId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// AddSum and PaySum are separate int amounts on the same transaction.
        /// </summary>
        int AddSum { get; set; }

        int PaySum { get; set; }

        /// <summary>
        /// A string here, while BillDate is a DateTime.
        /// </summary>
        string ExpireDate { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// An int passed to the request as is; nothing in this interface limits its range.
        /// </summary>
        int BonusDelay { get; set; }
    }
}
