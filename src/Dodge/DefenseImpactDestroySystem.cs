/*
 * Reacts to Collision being added or replaced on the player. It finds the enemy whose view is the
 * collision's other object and, while any shield boost entity exists, flags that enemy destroyed.
 * Without a shield, or when the other object belongs to no enemy with a view, nothing happens
 * here.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

namespace Dodge
{
    /// <summary>While a shield boost runs, an enemy that touches the player is destroyed.</summary>
    public sealed class DefenseImpactDestroySystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _enemies;
        private readonly IGroup<GameEntity> _shieldBoosts;

        public DefenseImpactDestroySystem(Contexts contexts) : base(contexts.game)
        {
            _enemies = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View));
            _shieldBoosts = contexts.game.GetGroup(GameMatcher.ShieldBoost);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only the player's collisions count; enemies' own collision entries are ignored.
            return entity.isPlayer && entity.hasCollision;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var player in entities)
            {
                // A linear search that takes the first enemy whose view is the other object.
                var enemy = _enemies.FirstOrDefault(e => e.view.Value == player.collision.Other);
                if (_shieldBoosts.count > 0 && enemy != null)
                {
                    enemy.isDestroyed = true;
                }
            }
        }
    }
}
