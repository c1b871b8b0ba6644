/*
 * A Feature that runs the boost-pickup audio assigner and then its cleanup system, in that order.
 */
using Entitas;

namespace Dodge
{
    public sealed class PickupBoostAudioSystems : Feature
    {   
        public PickupBoostAudioSystems(Contexts contexts)
        {
            Add(new PickupBoostAudioAssignerSystem(contexts));
            Add(new PickupBoostAudioCleanupSystem(contexts));
        }
    }
}
