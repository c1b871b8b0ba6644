/*
 * Gives each new bullet or shield boost entity a fresh counter GameObject with a sprite renderer,
 * sprite and text behaviours. It also gives the boost a spawn id equal to the matching counter
 * sprite id, the same ids the sprite entities were created with.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

namespace Dodge
{
    /// <summary>Gives a new bullet or shield boost a counter view that shows its counter sprite.</summary>
    public sealed class CreateCounterBoostSystem : ReactiveSystem<GameEntity>
    {
        public CreateCounterBoostSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.AnyOf(GameMatcher.BulletBoost, GameMatcher.ShieldBoost));
        }

        protected override bool Filter(GameEntity entity)
        {
            // Skips boosts that already have a view, so no boost gets a second one.
            return !entity.hasView && (entity.hasBulletBoost || entity.hasShieldBoost);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var boost in entities)
            {
                var view = new GameObject("BoostCounter");
                view.AddComponent<SpriteRenderer>();
                view.AddComponent<SpriteBehaviour>();
                view.AddComponent<Text>();
                view.AddComponent<TextBehaviour>();
                boost.AddView(view);
                // A boost that has both components counts as a bullet boost.
                boost.AddSpawnEntityId(boost.hasBulletBoost ? GameParameters.schema.Boosts.BulletCounterSpriteId : GameParameters.schema.Boosts.ShieldCounterSpriteId);
            }
        }
    }
}
