/*
 * A Feature that runs player health checking, then health setting, then RestPlayerHealthSystem.
 */
using Entitas;

namespace Dodge
{
    public sealed class HealthSystems : Feature
    {   
        public HealthSystems(Contexts contexts) 
        {   
            Add(new CheckPlayerHealthSystem(contexts));
            Add(new SetPlayerHealthSystem(contexts));
            Add(new RestPlayerHealthSystem(contexts));
        }
    }
}
