/*
 * Reacts to entities flagged ShootBullet by taking one bullet per entity from the Game context's
 * bullet counter, keeping the magazine size unchanged. While any bullet boost entity exists, shots
 * are free.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Each shot costs one bullet, unless a bullet boost runs.</summary>
    public sealed class ChangeCurrentBulletAmountSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;
        private readonly IGroup<GameEntity> _bulletBoosts;

        public ChangeCurrentBulletAmountSystem(Contexts contexts) : base(contexts.game)
        {
            _game = contexts.game;
            _bulletBoosts = contexts.game.GetGroup(GameMatcher.BulletBoost);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShootBullet);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Drops entities whose flag was cleared before Execute.
            return entity.isShootBullet;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            if (_bulletBoosts.count == 0)
            {
                // The whole batch is charged at once: 5 bullets and two shots in the batch leave
                // 3.
                _game.ReplaceBulletCounter(_game.bulletCounter.BulletCount - entities.Count, _game.bulletCounter.MagazineSize);
            }
        }
    }
}
