/*
 * A BoostEnabledSystem subclass bound to the TriggerShieldBoost flag, which EmitInputSystem sets
 * on key 2. StartBoost adds ShieldBoost for the given seconds, and SetPlayerHealthSystem skips
 * health loss while any ShieldBoost entity exists.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Key 2 starts the shield boost.</summary>
    public sealed class PickupShieldBoostEnabledSystem : BoostEnabledSystem
    {
        public PickupShieldBoostEnabledSystem(Contexts contexts) : base(contexts, GameMatcher.ShieldBoost, "shield-boost")
        {
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.TriggerShieldBoost);
        }

        protected override bool Filter(InputEntity entity)
        {
            return entity.isTriggerShieldBoost;
        }

        protected override void StartBoost(GameEntity boost, float seconds)
        {
            boost.AddShieldBoost(seconds);
        }
    }
}
