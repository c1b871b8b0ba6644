/*
 * Runs last in an entity's removal. It collects entities whose Destroyed flag was just added,
 * hides each one's view GameObject if it has one, and then destroys the entity. The systems for
 * floor falls, finished death animations and bullet hits only set the flag.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Destroys entities marked Destroyed; their views go back to the pool, inactive.</summary>
    public sealed class DestroyGameObjectSystem : ReactiveSystem<GameEntity>
    {
        public DestroyGameObjectSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Destroyed);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var entity in entities)
            {
                if (entity.hasView)
                {
                    // This must come before Destroy, because Destroy strips the View component
                    // that this line reads.
                    entity.view.Value.SetActive(false);
                }

                entity.Destroy();
            }
        }
    }
}
