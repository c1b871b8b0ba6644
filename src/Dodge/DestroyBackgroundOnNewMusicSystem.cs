/*
 * Reacts to Game entities gaining Audio. When the new sound loops, it destroys every other looping
 * Audio entity and its GameObject, keeping only the newest. Non-looping sounds never trigger it
 * and are never removed by it.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>A new looping sound replaces the older looping ones.</summary>
    public sealed class DestroyBackgroundOnNewMusicSystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _audios;

        public DestroyBackgroundOnNewMusicSystem(Contexts contexts) : base(contexts.game)
        {
            _audios = contexts.game.GetGroup(GameMatcher.Audio);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Audio);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasAudio && IsLoop(entity);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // The last entity in the batch is kept, so if two looping sounds arrive in the same
            // frame, the earlier one is destroyed too. For example, while background music plays,
            // a new looping track arrives and the background is removed.
            var newest = entities[entities.Count - 1];
            foreach (var older in _audios)
            {
                if (older != newest && IsLoop(older))
                {
                    Object.Destroy(older.audio.Asset);
                    older.Destroy();
                }
            }
        }

        private static bool IsLoop(GameEntity entity)
        {
            // Reads the loop flag from the asset's AudioSource, which must exist.
            return entity.audio.Asset.GetComponent<AudioSource>().loop;
        }
    }
}
