/*
 * A Feature that runs the bullet-pickup audio assigner and then its cleanup system, in that order.
 */
using Entitas;

namespace Dodge
{
    public sealed class PickupBulletAudioSystems : Feature
    {   
        public PickupBulletAudioSystems(Contexts contexts)
        {
            Add(new PickupBulletAudioAssignerSystem(contexts));
            Add(new PickupBulletAudioCleanupSystem(contexts));
        }
    }
}
