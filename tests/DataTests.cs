/*
 * Checks that PlayerDataManager.gradeByExperience reads the level thresholds loaded by
 * PropertyManager.Init. Experience 0 and one below levels[1].att_exp give level 1, exactly that
 * value gives 2, and int.MaxValue gives the last level, levels.Count.
 */
using JALMEDEX;
using Xunit;

namespace LudoTests
{
    public class DataTests
    {
        [Fact]
        public void LevelFollowsTheShippedThresholds()
        {
            Singleton<PropertyManager>.Instance.Init();
            var levels = Singleton<PropertyManager>.Instance.att_levelPropertys;
            var players = new PlayerDataManager();
            Assert.Equal(1, players.gradeByExperience(0));
            Assert.Equal(1, players.gradeByExperience(levels[1].att_exp - 1));
            Assert.Equal(2, players.gradeByExperience(levels[1].att_exp));
            Assert.Equal(levels.Count, players.gradeByExperience(int.MaxValue));
        }
    }
}
