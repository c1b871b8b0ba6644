/*
 * Reacts to BulletCounter changes, and when the count reaches zero or below it drops every Bullet
 * pickup that is currently hidden. Pickups that are already falling are left as they are.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>When the bullets run out the hidden Bullet pickup drops.</summary>
    public sealed class PickupBulletEnabledSystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _pickups;

        public PickupBulletEnabledSystem(Contexts contexts) : base(contexts.game)
        {
            _pickups = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Pickup, GameMatcher.View));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BulletCounter);
        }

        protected override bool Filter(GameEntity entity)
        {
            // The <= 0 check also catches a negative count.
            return entity.hasBulletCounter && entity.bulletCounter.BulletCount <= 0;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Hidden returns an array, so Drop activating each view does not disturb the
            // iteration.
            foreach (var pickup in Pickups.Hidden(_pickups, true))
            {
                Pickups.Drop(pickup);
            }
        }
    }
}
