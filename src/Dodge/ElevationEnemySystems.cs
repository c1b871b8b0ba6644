/*
 * A Feature that runs the enemy paralyze-movement system and then EnemyResetGravetySystem, in that
 * order.
 */
using Entitas;

namespace Dodge
{
    public sealed class ElevationEnemySystems : Feature
    {   
        public ElevationEnemySystems(Contexts contexts) 
        {
            Add(new EnemyParalyzeMovementSystem(contexts));
            Add(new EnemyResetGravetySystem(contexts));
        }
    }
}
