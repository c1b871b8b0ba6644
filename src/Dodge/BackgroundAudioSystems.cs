/*
 * A Feature that runs the background audio assigner and then its cleanup system, in that order.
 */
using Entitas;

namespace Dodge
{
    public sealed class BackgroundAudioSystems : Feature
    {   
        public BackgroundAudioSystems(Contexts contexts)
        {
            Add(new BackgroundAudioAssignerSystem(contexts));
            Add(new BackgroundAudioCleanupSystem(contexts));
        }
    }
}
