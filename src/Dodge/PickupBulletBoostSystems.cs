/*
 * A Feature for the bullet boost pickup. It restores the max pickup status, enables and then
 * resets the boost, and finally creates the counter boost.
 */
using Entitas;

namespace Dodge
{
    public sealed class PickupBulletBoostSystems : Feature
    {   
        public PickupBulletBoostSystems(Contexts contexts) 
        {
            Add(new RestoreMaxPickupStatusSystem(contexts));
            Add(new PickupBulletBoostEnabledSystem(contexts));
            Add(new PickupBulletBoostResetSystem(contexts));
            Add(new CreateCounterBoostSystem(contexts));
        }
    }
}
