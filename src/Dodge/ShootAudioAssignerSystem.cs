/*
 * Collects bullets whose ShootBullet flag was just set by ShootBulletSystem and queues a "shoot"
 * sound on the audio context for PlaySoundSystem.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays "shoot" when a bullet is shot.</summary>
    public sealed class ShootAudioAssignerSystem : ReactiveSystem<GameEntity>
    {
        private readonly AudioContext _audio;

        public ShootAudioAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            _audio = contexts.audio;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShootBullet);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isShootBullet;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // It ignores the list, so several bullets fired in one frame produce one sound.
            _audio.CreateEntity().AddSound("shoot", false, 1f, 1f);
        }
    }
}
