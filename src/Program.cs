/*
 * Creates the game, runs its loop until it exits, then disposes it.
 */
namespace Chasing_Styx
{
    static class Program
    {
        static void Main()
        {
            using (Game1 game = new Game1())
                game.Run();
        }
    }
}
