/*
 * Base for cleanup systems that each watch one sound name. After the frame's systems run, any Game
 * Audio entity whose asset has that name and whose AudioSource has stopped loses both its
 * GameObject and its entity. A subclass supplies only the name.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Destroys the Audio entities, and their GameObjects, of its sound once they stop playing.</summary>
    public abstract class AudioCleanupSystem : ICleanupSystem
    {
        private readonly IGroup<GameEntity> _audios;
        private readonly string _filename;

        protected AudioCleanupSystem(Contexts contexts, string filename)
        {
            _audios = contexts.game.GetGroup(GameMatcher.Audio);
            _filename = filename;
        }

        public void Cleanup()
        {
            foreach (var entity in _audios)
            {
                var asset = entity.audio.Asset;
                // The asset's name must equal the filename exactly.
                if (asset.name == _filename && !asset.GetComponent<AudioSource>().isPlaying)
                {
                    Object.Destroy(asset);
                    entity.Destroy();
                }
            }
        }
    }
}
