/*
 * Collects entities whose Health was added or replaced, and for non-Bullet pickups queues a
 * "pickup-boost" sound for PlaySoundSystem. PickupBulletAudioAssignerSystem handles the Bullet
 * case with the same trigger.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays "pickup-boost" when a Shield or Lightning pickup is collected.</summary>
    public sealed class PickupBoostAudioAssignerSystem : ReactiveSystem<GameEntity>
    {
        private readonly AudioContext _audio;

        public PickupBoostAudioAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            _audio = contexts.audio;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Health);
        }

        protected override bool Filter(GameEntity entity)
        {
            // hasPickup is checked first because Pickups.IsBullet reads the Pickup component.
            return entity.hasPickup && !Pickups.IsBullet(entity);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // One sound is queued per execution, however many pickups matched.
            _audio.CreateEntity().AddSound("pickup-boost", false, 1f, 1f);
        }
    }
}
