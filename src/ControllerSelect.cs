/*
 * Maps each selection slot to an XNA PlayerIndex through one shared static table, which starts as
 * One to Four and can be reassigned at runtime.
 */
using Microsoft.Xna.Framework;

namespace Chasing_Styx
{
    public static class ControllerSelect
    {
        private static readonly PlayerIndex[] playerIndices = new PlayerIndex[]
            {
                PlayerIndex.One,
                PlayerIndex.Two,
                PlayerIndex.Three,
                PlayerIndex.Four,
            };

        public static PlayerIndex GetPlayerIndex(ControllerSelectIndex index)
        {
            // The slot's integer value must be 0 to 3, or the array lookup throws.
            return playerIndices[(int)index];
        }

        public static void SetPlayerIndex(ControllerSelectIndex gamerIndex, PlayerIndex playerIndex)
        {
            playerIndices[(int)gamerIndex] = playerIndex;
        }
    }
}
