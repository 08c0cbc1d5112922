/*
 * Dual COM interface exposing a set of bill transactions as a count plus indexed access.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [Guid("0AA74283-5EAE-4969-A2CB-5A8DFD3D9FCC")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IBillTransactions
    {
        int GetBillTransactionCount { get;}
        /// <summary>
        /// Returns one transaction by index; the count property bounds the usable indexes.
        /// </summary>
        IBillTransaction GetTransactionItem(int index);
    }
}
