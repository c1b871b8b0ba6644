/*
 * Watches Health being added or replaced. When the player's health is 0 or less, it removes
 * BoostState, the mark that BoostEnabledSystem needs to start boosts.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>The player dies, losing its BoostState, when its health runs out.</summary>
    public sealed class CheckPlayerHealthSystem : ReactiveSystem<GameEntity>
    {
        public CheckPlayerHealthSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Health);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Requiring BoostState means a dead player is handled once, because after its removal
            // later health changes no longer pass. Health going from 1 to 0 passes.
            return entity.isPlayer && entity.hasBoostState && entity.health.Value <= 0;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var player in entities)
            {
                player.RemoveBoostState();
            }
        }
    }
}
