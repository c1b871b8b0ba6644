/*
 * Polls every dying enemy each frame and sets Destroyed once its EnemyBehaviour reports that the
 * death animation is over. DestroyGameObjectSystem then hides the enemy and destroys it.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Dying enemies are destroyed once their death animation is over.</summary>
    public sealed class EnableDestroyOnAnimationEndSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _dying;

        public EnableDestroyOnAnimationEndSystem(Contexts contexts)
        {
            _dying = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.EnemyInPreDeath, GameMatcher.View));
        }

        public void Execute()
        {
            foreach (var enemy in _dying)
            {
                // Until the animation ends, the enemy stays in the group and is checked again on
                // the next frame.
                if (enemy.view.Value.GetComponent<EnemyBehaviour>().IsDeathAnimationOver)
                {
                    enemy.isDestroyed = true;
                }
            }
        }
    }
}
