/*
 * A Feature for the enemy lifecycle. It runs death handling first, then creation, positioning,
 * elevation, movement, move-duration switching and spawn-interval changes, in the order added.
 */
using Entitas;
using Entitas.Unity;
using UnityEngine;

namespace Dodge
{
    public sealed class EnemySystems : Feature
    {   
        public EnemySystems(Contexts contexts) 
        {   
            Add(new EnemyDeathSystems(contexts));
            Add(new CreateEnemySystem(contexts));
            Add(new PositionEnemySystem(contexts));
            Add(new ElevationEnemySystems(contexts));
            Add(new MoveEnemySystem(contexts));
            Add(new SwitchMoveDurationSystem(contexts));
            Add(new ChangeSpawnTimeIntervalSystem(contexts));
        }
    }
}
