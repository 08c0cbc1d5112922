/*
 * Input for GetBonusSum, created for native callers by CreateGetBonusSumParamInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [ComVisible(true)]
    [Guid("8F6CCD02-44B7-4ADC-95B2-B772C0889CC0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGetBonusSumParam
    {
        /// <summary>
        /// PredId and NodeId are ints here, unlike the string ids on the other parameter objects.
        /// </summary>
        int PredId { get; set; }

        int NodeId { get; set; }

        string CardId { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        DateTime ClientDate { get; set; }

        int Delay { get; set; }
    }
}
