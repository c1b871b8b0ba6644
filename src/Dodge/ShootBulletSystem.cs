/*
 * Reacts to the one-frame Shoot input flag. When a living player exists and either bullets remain
 * in the unique BulletCounter or a BulletBoost runs, it creates one bullet at the player's
 * position with a GameObject, a View and a negative gravity. It marks the bullet ShootBullet so
 * the shoot sound plays, and SetEnemyPreDeathStatusSystem later matches bullet views against enemy
 * collisions.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>The shoot key fires a rising bullet from the living player while bullets are left or a bullet boost runs.</summary>
    public sealed class ShootBulletSystem : ReactiveSystem<InputEntity>
    {
        private readonly GameContext _game;
        private readonly IGroup<GameEntity> _bulletBoosts;

        public ShootBulletSystem(Contexts contexts) : base(contexts.input)
        {
            _game = contexts.game;
            _bulletBoosts = contexts.game.GetGroup(GameMatcher.BulletBoost);
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.Shoot);
        }

        protected override bool Filter(InputEntity entity)
        {
            return entity.isShoot;
        }

        protected override void Execute(List<InputEntity> entities)
        {
            var player = _game.playerEntity;
            // The null check comes first so hasBoostState is never read on a missing player. With
            // BulletCount 0 and no boost it returns; with BulletCount 0 during a boost it fires.
            if (player == null || !player.hasBoostState || (_game.bulletCounter.BulletCount <= 0 && _bulletBoosts.count == 0))
            {
                return;
            }

            var view = new GameObject("Bullet");
            view.AddComponent<Collider2D>();
            // The bullet starts exactly at the player's current position.
            view.transform.position = player.view.Value.transform.position;
            var bullet = _game.CreateEntity();
            bullet.isBullet = true;
            bullet.AddView(view);
            // Gravity is negated, which gives it the opposite sign from the positive gravities
            // given to falling enemies and pickups. With Bullets.Speed 12 the value is -12.
            bullet.AddGravity(-GameParameters.schema.Bullets.Speed);
            // This flag is what ShootAudioAssignerSystem collects. One Execute creates one bullet
            // however many input entities were collected.
            bullet.isShootBullet = true;
        }
    }
}
