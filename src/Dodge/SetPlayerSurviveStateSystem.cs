/*
 * Collects players whose BoostState was removed, which marks death, and switches the unique State
 * to GameOver. The audio and max-score systems react to the same removal.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>The game is over when the player loses its BoostState.</summary>
    public sealed class SetPlayerSurviveStateSystem : ReactiveSystem<GameEntity>
    {
        private readonly StateContext _state;

        public SetPlayerSurviveStateSystem(Contexts contexts) : base(contexts.game)
        {
            _state = contexts.state;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoostState.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // The absence is rechecked at execution time, so a player whose BoostState returned
            // within the frame does not end the game.
            return entity.isPlayer && !entity.hasBoostState;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // ReplaceState adds the State component when it is absent and overwrites it otherwise.
            _state.ReplaceState(StateComponent.State.GameOver);
        }
    }
}
