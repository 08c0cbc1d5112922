/*
 * Parameter object for AddBonuses, obtained by native callers from CreateAddBonuseParamInstance.
 * Its scalar properties describe the operation as a whole.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [ComVisible(true)]
    [Guid("1580278E-065C-453B-8499-3060A600E0DA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAddBonuseParam
    {
        string PredId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NodeId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        int AddSum { get; set; }

        DateTime ClientDate { get; set; }

        /// <summary>
        /// Held as a string, unlike ClientDate, which is a DateTime.
        /// </summary>
        string ExpireDate { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Takes one card id per call, so several cards are supplied by calling AddCard repeatedly.
        /// </summary>
        void AddCard([MarshalAs(UnmanagedType.BStr)]string cardId);
    }
}
