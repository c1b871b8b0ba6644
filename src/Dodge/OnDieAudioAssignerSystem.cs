/*
 * Collects players whose BoostState was removed, which marks death, and queues a "die" sound on
 * the audio context for PlaySoundSystem. SetPlayerSurviveStateSystem and SetSurviveMaxScoreSystem
 * react to the same removal.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Plays "die" when the player loses its BoostState.</summary>
    public sealed class OnDieAudioAssignerSystem : ReactiveSystem<GameEntity>
    {
        private readonly AudioContext _audio;

        public OnDieAudioAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            _audio = contexts.audio;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoostState.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // This rechecks at execution time, so a player whose BoostState was re-added within
            // the frame is ignored.
            return entity.isPlayer && !entity.hasBoostState;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // It ignores the list, so several matching players in one frame produce one sound.
            _audio.CreateEntity().AddSound("die", false, 1f, 1f);
        }
    }
}
