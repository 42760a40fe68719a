using System.Collections.Generic;

namespace TinyWar
{
    /// <summary>
    /// A unit on the battle grid: its position, its attack distance and the cells it can attack.
    /// </summary>
    public class Warrior
    {
        protected Position _pos;
        protected int _atkDistance;
        protected List<Position> _attackGrid;

        public int AtkDistance
        {
            get { return _atkDistance; }
        }

        public void SetPosition(Position pos, int atkDistance)
        {
            _pos = pos;
            _atkDistance = atkDistance;
            _updateAttackGrid();
        }

        public List<Position> AttackGrid
        {
            get { return _attackGrid; }
        }

        protected virtual void _updateAttackGrid()
        {
        }
    }
}
