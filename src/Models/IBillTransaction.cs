/*
 * Transaction record returned by BillTransactAdd, typed as the concrete BillTransaction. Its
 * string properties carry no MarshalAs attribute, so the COM default for interface members
 * applies.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [ComVisible(true)]
    [Guid("5FBA5E8C-D473-47BA-8587-4C73FECBD6AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBillTransaction
    {
        long TranId { get; set; }
        string PredId { get; set; }
        string NodeId { get; set; }
        string CardId { get; set; }

        System.DateTime DateCreate { get; set; }

        string DocId { get; set; }
        int AddSum { get; set; }
        int PaySum { get; set; }
        System.DateTime DateStart { get; set; }
        bool IsEndLess { get; set; }

        /// <summary>
        /// DateEnd and DateCancel are strings, while DateCreate and DateStart are DateTime values.
        /// </summary>
        string DateEnd { get; set; }

        bool IsCancel { get; set; }

        string DateCancel { get; set; }

        /// <summary>
        /// IsCancel and IsCommit are independent flags.
        /// </summary>
        bool IsCommit { get; set; }
    }
}
