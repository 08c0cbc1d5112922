/*
 * Result of GetBonusSum: two int values that the controller logs before returning them.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [ComVisible(true)]
    [Guid("2E3BA58F-DAEE-48B3-AC5E-F76A594CEE96")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGetBonusSumResult
    {
        int BonusSum { get; set; }

        int BonusActive { get; set; }
    }
}
