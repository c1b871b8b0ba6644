/*
 * Reacts to Sound components on the audio context, which the various audio assigner systems
 * create. For each request it builds a GameObject with a configured, playing AudioSource, keeps
 * that GameObject on a new game entity's Audio component, and destroys the request entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Turns each requested sound into a playing AudioSource held by a Game entity's Audio.</summary>
    public sealed class PlaySoundSystem : ReactiveSystem<AudioEntity>
    {
        private readonly GameContext _game;

        public PlaySoundSystem(Contexts contexts) : base(contexts.audio)
        {
            _game = contexts.game;
        }

        protected override ICollector<AudioEntity> GetTrigger(IContext<AudioEntity> context)
        {
            return context.CreateCollector(AudioMatcher.Sound);
        }

        protected override bool Filter(AudioEntity entity)
        {
            return entity.hasSound;
        }

        protected override void Execute(List<AudioEntity> entities)
        {
            foreach (var entity in entities)
            {
                var sound = entity.sound;
                // The GameObject is named after the file, and the same name is used as the
                // Resources path for the clip.
                var asset = new GameObject(sound.Filename);
                var source = asset.AddComponent<AudioSource>();
                // Resources.Load returns null when no clip exists at that path.
                source.clip = Resources.Load<AudioClip>(sound.Filename);
                source.loop = sound.Loop;
                source.volume = sound.Volume;
                source.pitch = sound.Pitch;
                source.Play();
                // The audio GameObject outlives the request. Only this game entity's Audio
                // component refers to it afterwards.
                _game.CreateEntity().AddAudio(asset);
                // Destroying the request keeps a played sound from being replayed by later
                // collection.
                entity.Destroy();
            }
        }
    }
}
