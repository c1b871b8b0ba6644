/*
 * Groups the animation systems into one Feature. They run in the order added, so enemy animation
 * assignment runs before player assignment and the initial-sprite setup runs last.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    public sealed class AnimationSystems : Feature
    {   
        public AnimationSystems(Contexts contexts)
        {
            Add(new EnemyAnimationAssignerSystem(contexts));
            Add(new PlayerAnimationAssignerSystem(contexts));
            Add(new EnemyAnimationSystem(contexts));
            Add(new SetInitialSpritesSystem(contexts));
        }
    }
}
