/*
 * A BoostEnabledSystem subclass bound to the TriggerBulletBoost input flag, which EmitInputSystem
 * sets for one frame when key 1 goes down. It hands the base the BulletBoost matcher and the name
 * "bullet-boost", and StartBoost puts a BulletBoost of the given seconds on the boost entity.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Key 1 starts the bullet boost.</summary>
    public sealed class PickupBulletBoostEnabledSystem : BoostEnabledSystem
    {
        public PickupBulletBoostEnabledSystem(Contexts contexts) : base(contexts, GameMatcher.BulletBoost, "bullet-boost")
        {
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.TriggerBulletBoost);
        }

        protected override bool Filter(InputEntity entity)
        {
            return entity.isTriggerBulletBoost;
        }

        protected override void StartBoost(GameEntity boost, float seconds)
        {
            boost.AddBulletBoost(seconds);
        }
    }
}
