/*
 * A plain x and y integer coordinate pair in TinyWar.
 */
namespace TinyWar
{
    public struct Position
    {
        public int x;
        public int y;

        public Position(int x, int y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
