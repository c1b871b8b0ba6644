/*
 * A Feature for the lightning boost pickup. It runs the max-status restore, the enable and reset
 * systems, the pool call and the speed-boost destroy-disable system, in that order.
 */
using UnityEngine;
using Entitas;

namespace Dodge
{
    public sealed class PickupLightningBoostSystems : Feature
    {       
        public PickupLightningBoostSystems(Contexts contexts) 
        {
            Add(new RestoreMaxPickupStatusSystem(contexts));
            Add(new PickupLightningBoostEnabledSystem(contexts));
            Add(new PickupLightningBoostResetSystem(contexts));
            Add(new CallToPoolSystem(contexts));
            Add(new DisableDestroySpeedBoostSystem(contexts));
        }
    }
}
