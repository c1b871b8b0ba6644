/*
 * A BoostEnabledSystem subclass bound to the TriggerSpeedBoost flag, which EmitInputSystem sets on
 * key 3. StartBoost adds LightningBoost for the given seconds and flags every current enemy
 * ParalyzeMovement, which EnemyParalyzeMovementSystem turns into zero gravity. Enemies created
 * afterwards are not flagged.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Key 3 starts the lightning boost, which paralyses every enemy.</summary>
    public sealed class PickupLightningBoostEnabledSystem : BoostEnabledSystem
    {
        /// <summary>
        /// This group holds every Enemy, whether or not it has a view or is dying.
        /// </summary>
        private readonly IGroup<GameEntity> _enemies;

        public PickupLightningBoostEnabledSystem(Contexts contexts) : base(contexts, GameMatcher.LightningBoost, "lightning-boost")
        {
            _enemies = contexts.game.GetGroup(GameMatcher.Enemy);
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.TriggerSpeedBoost);
        }

        protected override bool Filter(InputEntity entity)
        {
            return entity.isTriggerSpeedBoost;
        }

        protected override void StartBoost(GameEntity boost, float seconds)
        {
            boost.AddLightningBoost(seconds);
            foreach (var enemy in _enemies)
            {
                enemy.isParalyzeMovement = true;
            }
        }
    }
}
