/*
 * When a Game entity comes to have both Enemy and View, activates its view GameObject, taking it
 * out of the inactive pool.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Activates the pooled view that a new enemy takes.</summary>
    public sealed class CallToPoolSystem : ReactiveSystem<GameEntity>
    {
        public CallToPoolSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Collects entities as they enter the group of entities that have both Enemy and View.
            return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View));
        }

        protected override bool Filter(GameEntity entity)
        {
            // Rechecked because the entity may have lost either component between collection and
            // Execute.
            return entity.hasEnemy && entity.hasView;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                // Active views are the ones Frame checks for contacts.
                enemy.view.Value.SetActive(true);
            }
        }
    }
}
