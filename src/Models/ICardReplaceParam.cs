/*
 * Input for CardReplace, created for native callers by CreateCardReplaceParamInstance. It names
 * the old and the new card, and strings cross as BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [Guid("769A1127-816B-4C83-9865-436457A385EA")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICardReplaceParam
    {
        string PredId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NodeId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string OldCardId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        string NewCardId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// A DateTime, marshalled as an OLE Automation DATE.
        /// </summary>
        DateTime ClientDate { get; set; }
    }
}
