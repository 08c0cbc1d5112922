/*
 * Balance reply; the tests expect a delayed accrual in BonusSum but not in BonusActive.
 */
namespace BonusServer.Plugin.Models
{
    public class GetBonusSumResult : IGetBonusSumResult
    {
        public int BonusSum { get; set; }
        public int BonusActive { get; set; }
    }
}
