/*
 * Declares the TinyWar enums. None of them sets explicit values, so each starts at 0 and counts up
 * in declaration order.
 */
using TinyWar;

namespace TinyWar
{
    public enum AttackStyle
    {
        Arrow,
        Rock
    }

    public enum CounterType
    {
        Counter,
        BeCounter
    }

    public enum Action
    {
        Attack,
        Move,
        Die
    }

    /// <summary>
    /// Direction and TagType both map Left to 0 and Right to 1, but as separate types they convert
    /// only by explicit cast.
    /// </summary>
    public enum Direction
    {
        Left,
        Right
    }

    public enum MoveAction
    {
        Forward,
        Backward,
        Up,
        Down,
        Stand
    }

    public enum TickAction
    {
        Vitality,
        Position
    }

    public enum TagType
    {
        Left,
        Right
    }

    /// <summary>
    /// Reordering these members changes their numbers; for example, Lancers is 3 now.
    /// </summary>
    public enum WarriorType
    {
        Archers,
        Cavalrys,
        Catapults,
        Lancers,
        Swordsmen,
        LeaderSwordsmen
    }
}
