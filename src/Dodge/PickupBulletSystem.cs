/*
 * Reacts to Health being added or replaced, and when a Bullet pickup's health is at or below zero,
 * refills the unique BulletCounter. PickupResetSystem hides that same pickup when its health is at
 * or below zero.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Collecting the Bullet pickup refills the magazine.</summary>
    public sealed class PickupBulletSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;

        public PickupBulletSystem(Contexts contexts) : base(contexts.game)
        {
            _game = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Health);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasPickup && entity.pickup.Type == PickupComponent.PickupType.Bullet && entity.health.Value <= 0;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Both values are set to the current MagazineSize, so a count of 0 out of 10 becomes
            // 10 out of 10. Several matching pickups in one frame still give one refill.
            _game.ReplaceBulletCounter(_game.bulletCounter.MagazineSize, _game.bulletCounter.MagazineSize);
        }
    }
}
