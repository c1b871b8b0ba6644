/*
 * Each frame, flags Destroyed on every enemy whose view has fallen below FloorHeight (-6).
 * DestroyGameObjectSystem then hides and destroys it, so an enemy at y = -6.2 goes and one at y =
 * -6 stays.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Enemies that fall below the floor are destroyed.</summary>
    public sealed class SetEnemyDestroyedStatusSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _enemies;

        public SetEnemyDestroyedStatusSystem(Contexts contexts)
        {
            _enemies = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View));
        }

        public void Execute()
        {
            foreach (var enemy in _enemies)
            {
                // The comparison is strict, so an enemy sitting exactly at -6 is kept.
                if (enemy.view.Value.transform.position.y < GameParameters.schema.World.FloorHeight)
                {
                    enemy.isDestroyed = true;
                }
            }
        }
    }
}
