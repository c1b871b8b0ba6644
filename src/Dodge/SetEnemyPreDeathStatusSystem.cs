/*
 * Reacts to Collision on enemies. When the other GameObject in the collision is a live bullet's
 * view, it sets EnemyInPreDeath on the enemy, which starts the death animation through
 * EnemyAnimationSystem, and flags the bullet Destroyed. A collision with anything else, such as
 * the player, changes nothing here.
 */
using System.Collections.Generic;
using System.Linq;
using Entitas;

namespace Dodge
{
    /// <summary>An enemy hit by a bullet starts to die, and the bullet is destroyed.</summary>
    public sealed class SetEnemyPreDeathStatusSystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _bullets;

        public SetEnemyPreDeathStatusSystem(Contexts contexts) : base(contexts.game)
        {
            _bullets = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Bullet, GameMatcher.View));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Collision);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Collision also lands on players, and this check leaves them to
            // SetPlayerHealthSystem.
            return entity.hasEnemy && entity.hasCollision;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                // The match is on the GameObject reference. FirstOrDefault gives null when no
                // bullet view matches.
                var bullet = _bullets.FirstOrDefault(b => b.view.Value == enemy.collision.Other);
                if (bullet != null)
                {
                    enemy.isEnemyInPreDeath = true;
                    // The bullet is consumed by the hit. DestroyGameObjectSystem deactivates its
                    // view and destroys the entity.
                    bullet.isDestroyed = true;
                }
            }
        }
    }
}
