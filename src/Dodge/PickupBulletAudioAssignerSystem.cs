/*
 * Collects entities whose Health was added or replaced, and for the Bullet pickup queues a
 * "pickup-bullet" sound for PlaySoundSystem. This mirrors PickupBoostAudioAssignerSystem for the
 * opposite pickup type.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays "pickup-bullet" when the Bullet pickup is collected.</summary>
    public sealed class PickupBulletAudioAssignerSystem : ReactiveSystem<GameEntity>
    {
        private readonly AudioContext _audio;

        public PickupBulletAudioAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            _audio = contexts.audio;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Health);
        }

        protected override bool Filter(GameEntity entity)
        {
            // hasPickup guards the Pickup read inside IsBullet.
            return entity.hasPickup && Pickups.IsBullet(entity);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // One sound is queued per execution, even if several entities matched.
            _audio.CreateEntity().AddSound("pickup-bullet", false, 1f, 1f);
        }
    }
}
