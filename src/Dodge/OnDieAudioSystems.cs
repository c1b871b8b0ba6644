/*
 * A Feature that runs the on-die audio assigner and then its cleanup system.
 */
using Entitas;

namespace Dodge
{
    public sealed class OnDieAudioSystems : Feature
    {   
        public OnDieAudioSystems(Contexts contexts)
        {
            Add(new OnDieAudioAssignerSystem(contexts));
            Add(new OnDieAudioCleanupSystem(contexts));
        }
    }
}
