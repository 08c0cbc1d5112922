/*
 * One bonus movement as seen by COM clients, reached through IBonusMoves. The three-argument
 * GetBonusMoves fills these from the list BonusMoveWebRequest returns.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [Guid("503E56E6-9ADF-44F0-9256-C611620F11F5")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBonusMove
    {
        int Amount { get; set; }

        string CardId { get; set; }

        /// <summary>
        /// DateEnd and DateCancel are strings, while DateReg and TranDate are DateTime values.
        /// </summary>
        string DateEnd { get; set; }

        DateTime DateReg { get; set; }

        string DocId { get; set; }

        long Id { get; set; }

        string NodeId { get; set; }

        string PredId { get; set; }

        DateTime TranDate { get; set; }

        long TranId { get; set; }

        string DateCancel { get; set; }
    }
}
