/*
 * A Feature that runs the shoot audio assigner and then its cleanup system, in that order.
 */
using Entitas;

namespace Dodge
{
    public sealed class ShootAudioSystems : Feature
    {   
        public ShootAudioSystems(Contexts contexts)
        {
            Add(new ShootAudioAssignerSystem(contexts));
            Add(new ShootAudioCleanupSystem(contexts));
        }
    }
}
