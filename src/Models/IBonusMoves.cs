/*
 * COM view of a list of bonus moves, exposed as a count plus indexed access instead of a managed
 * collection.
 */
using System;
using System.Runtime.InteropServices;

namespace BonusServer.Plugin.Models
{
    [Guid("E074A03B-00D5-4B7C-A7C8-41569F98283F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IBonusMoves
    {
        int GetBonusMovesCount
        {
            get;
        }
        /// <summary>
        /// Returns the move at the given index; the count property bounds the usable indexes.
        /// </summary>
        IBonusMove GetBonusMove(int index);
    }
}
