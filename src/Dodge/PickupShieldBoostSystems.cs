/*
 * A named Feature for the shield boost pickup. It runs the max-status restore, the enable and
 * reset systems, and then the counter boost and particle creation systems, in that order.
 */
using UnityEngine;
using Entitas;


namespace Dodge
{
    public sealed class PickupShieldBoostSystems : Feature
    {       
        public PickupShieldBoostSystems(Contexts contexts) : base("PickupShieldBoostSystems")
        {
            Add(new RestoreMaxPickupStatusSystem(contexts));
            Add(new PickupShieldBoostEnabledSystem(contexts));
            Add(new PickupShieldBoostResetSystem(contexts));
            Add(new CreateCounterBoostSystem(contexts));
            Add(new CreateParticleSystem(contexts));
        }
    }
}
