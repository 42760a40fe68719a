/*
 * Builds a Warrior subclass whose attack grid is recomputed from its position and attack distance,
 * reusing the existing list.
 */
using System.Collections.Generic;

namespace TinyWar
{
    public class Chief : Warrior
    {
        public Chief()
        {
        }
        protected override void _updateAttackGrid()
        {
            if (null == _attackGrid)
            {
                _attackGrid = new List<Position>();
            }
            else
            {
                _attackGrid.Clear();
            }
            // Each step adds four cells. With AtkDistance 1 at (5,5) the grid is (6,5), (4,5),
            // (6,6) and (4,4).
            for (int i = 0; i < AtkDistance; i++)
            {
                _attackGrid.Add(new Position(_pos.x + (i + 1), _pos.y));
                _attackGrid.Add(new Position(_pos.x - (i + 1), _pos.y));
                _attackGrid.Add(new Position(_pos.x + (i + 1), _pos.y + 1));
                _attackGrid.Add(new Position(_pos.x - (i + 1), _pos.y - 1));
            }
        }
    }
}
