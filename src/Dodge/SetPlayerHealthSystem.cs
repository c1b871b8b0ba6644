/*
 * Reacts to Collision on the player. It subtracts one health when no ShieldBoost entity exists and
 * the other GameObject in the collision belongs to a live enemy. Enemies already in pre-death are
 * excluded, so touching a dying enemy costs nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

namespace Dodge
{
    /// <summary>A touch by a live enemy takes one health from the player, unless a shield boost runs.</summary>
    public sealed class SetPlayerHealthSystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _liveEnemies;
        private readonly IGroup<GameEntity> _shieldBoosts;

        public SetPlayerHealthSystem(Contexts contexts) : base(contexts.game)
        {
            // NoneOf(EnemyInPreDeath) is what leaves out enemies that a bullet has already hit.
            _liveEnemies = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View).NoneOf(GameMatcher.EnemyInPreDeath));
            _shieldBoosts = contexts.game.GetGroup(GameMatcher.ShieldBoost);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision);
        }

        protected override bool Filter(GameEntity entity)
        {
            // hasCollision is rechecked here because DisableDestroySpeedBoostSystem may have
            // removed it during a lightning boost.
            return entity.isPlayer && entity.hasCollision;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var player in entities)
            {
                // Both conditions must hold. For example, with health 3, no shield and a touching
                // live enemy, health becomes 2. During a shield, or when touching a bullet or
                // pickup, health is unchanged.
                if (_shieldBoosts.count == 0 && _liveEnemies.Any(enemy => enemy.view.Value == player.collision.Other))
                {
                    // ReplaceHealth fires any Health collectors, unlike an in-place edit.
                    player.ReplaceHealth(player.health.Value - 1);
                }
            }
        }
    }
}
