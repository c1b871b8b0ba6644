/*
 * Reacts to ParalyzeMovement, which the lightning boost adds to every enemy. It freezes each
 * enemy's vertical motion and marks it Elevation. MoveEnemySystem already excludes
 * ParalyzeMovement, so the sideways sway stops as well.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Paralysed enemies stop falling and hang in the air.</summary>
    public sealed class EnemyParalyzeMovementSystem : ReactiveSystem<GameEntity>
    {
        public EnemyParalyzeMovementSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ParalyzeMovement);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isParalyzeMovement;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                // ReplaceGravity adds the component if it is absent, so the call works whether or
                // not the enemy was already falling.
                enemy.ReplaceGravity(0);
                enemy.isElevation = true;
            }
        }
    }
}
