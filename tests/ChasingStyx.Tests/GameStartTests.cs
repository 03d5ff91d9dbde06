/*
 * Runs five frames from the title and checks that content has loaded (playerAttack and baseLayer
 * exist) and that gameState is still 0.
 */
using Xunit;

namespace Chasing_Styx.Tests
{
    public class GameStartTests
    {
        [Fact]
        public void TheGameLoadsItsContentAndStandsAtTheTitle()
        {
            GameHost.Run(game =>
            {
                GameHost.Frames(5);
                Assert.NotNull(Game1.playerAttack);
                Assert.NotNull(GameHost.Part<BaseLayer>("baseLayer"));
                Assert.Equal(0, Game1.gameState);
            });
        }
    }
}
