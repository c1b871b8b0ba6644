/*
 * A Feature for the bullet pickup. It runs the max pickup status restore, then the enable system,
 * then the reset system.
 */
using Entitas;

namespace Dodge
{
    public sealed class PickupBulletSystems : Feature
    {   
        public PickupBulletSystems(Contexts contexts)
        {
            Add(new RestoreMaxPickupStatusSystem(contexts));
            Add(new PickupBulletEnabledSystem(contexts));
            Add(new PickupBulletResetSystem(contexts));
        }
    }
}
