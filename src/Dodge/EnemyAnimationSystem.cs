/*
 * Reacts when EnemyInPreDeath is added, which SetEnemyPreDeathStatusSystem does on a bullet hit.
 * For each such enemy it asks the view's EnemyBehaviour to play the death animation that
 * EnableDestroyOnAnimationEndSystem later waits on.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays the death animation of enemies that start to die.</summary>
    public sealed class EnemyAnimationSystem : ReactiveSystem<GameEntity>
    {
        public EnemyAnimationSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.EnemyInPreDeath);
        }

        protected override bool Filter(GameEntity entity)
        {
            // The hasView check skips enemies that have no GameObject to animate.
            return entity.isEnemyInPreDeath && entity.hasView;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                enemy.view.Value.GetComponent<EnemyBehaviour>().PlayDeathAnimation();
            }
        }
    }
}
