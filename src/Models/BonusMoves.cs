/*
 * Wraps a list of moves behind a count and an index accessor; an index outside 0 to count minus
 * one throws ArgumentOutOfRangeException.
 */
using System.Collections.Generic;

namespace BonusServer.Plugin.Models
{
    public class BonusMoves : IBonusMoves
    {
        public List<BonusMove> Moves { get; } = new List<BonusMove>();

        public int GetBonusMovesCount
        {
            get { return Moves.Count; }
        }

        public IBonusMove GetBonusMove(int index)
        {
            return Moves[index];
        }
    }
}
