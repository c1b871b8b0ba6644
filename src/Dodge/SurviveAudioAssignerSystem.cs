/*
 * Watches the match clock. Each time the clock reaches a positive multiple of Survive.SoundEvery,
 * it creates a new Audio entity carrying a "survive" sound request for the sound systems to play.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays "survive" every Survive.SoundEvery seconds survived.</summary>
    public sealed class SurviveAudioAssignerSystem : ReactiveSystem<TimeEntity>
    {
        private readonly AudioContext _audio;

        public SurviveAudioAssignerSystem(Contexts contexts) : base(contexts.time)
        {
            _audio = contexts.audio;
        }

        protected override ICollector<TimeEntity> GetTrigger(IContext<TimeEntity> context)
        {
            return context.CreateCollector(TimeMatcher.Time);
        }

        protected override bool Filter(TimeEntity entity)
        {
            // With SoundEvery 10, clock values 10, 20 and 30 pass; 0 fails the positive check and
            // 15 fails the remainder test.
            return entity.hasTime && entity.time.TimeSinceMatchStarted > 0 && entity.time.TimeSinceMatchStarted % GameParameters.schema.Survive.SoundEvery == 0;
        }

        protected override void Execute(List<TimeEntity> entities)
        {
            // One request is made per run, however many entities were collected.
            _audio.CreateEntity().AddSound("survive", false, 1f, 1f);
        }
    }
}
