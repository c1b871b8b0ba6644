/*
 * A named Feature that runs the pre-death status, destroyed status and destroy-on-animation-end
 * systems in that order.
 */
using Entitas;


namespace Dodge
{
    public sealed class EnemyDeathSystems : Feature
    {   
        public EnemyDeathSystems(Contexts contexts) : base("EnemyDeathSystems")
        {
            Add(new SetEnemyPreDeathStatusSystem(contexts));
            Add(new SetEnemyDestroyedStatusSystem(contexts));
            Add(new EnableDestroyOnAnimationEndSystem(contexts));
        }
    }
}
