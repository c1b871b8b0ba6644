/*
 * Base for reactive systems on Input entities that each start one kind of boost. Subclasses give
 * the trigger and filter that ReactiveSystem requires, the boost matcher, the stored item name,
 * and how StartBoost fills the new entity. Execute runs once per batch however many input entities
 * arrived, so several presses in one frame start at most one boost.
 */
using System.Collections.Generic;
using Entitas;
using Store;

namespace Dodge
{
    /// <summary>Its key starts its boost for the living player, when none runs, using one stored boost item.</summary>
    public abstract class BoostEnabledSystem : ReactiveSystem<InputEntity>
    {
        private readonly GameContext _game;
        private readonly IGroup<GameEntity> _boosts;
        private readonly string _item;

        protected BoostEnabledSystem(Contexts contexts, IMatcher<GameEntity> boost, string item) : base(contexts.input)
        {
            _game = contexts.game;
            _boosts = contexts.game.GetGroup(boost);
            _item = item;
        }

        protected override void Execute(List<InputEntity> entities)
        {
            var player = _game.playerEntity;
            var storage = Singleton<ItemStorage>.Instance;
            // The player must exist and still have BoostState, which CheckPlayerHealthSystem
            // removes on death. No boost of this kind may be running, and at least one item must
            // be stored.
            if (player != null && player.hasBoostState && _boosts.count == 0 && storage.HasItem(_item))
            {
                // One item is spent before the boost entity is created with the schema's duration.
                storage.ApplyChangeToItemCount(_item, -1);
                StartBoost(_game.CreateEntity(), GameParameters.schema.Boosts.Seconds);
            }
        }

        protected abstract void StartBoost(GameEntity boost, float seconds);
    }
}
