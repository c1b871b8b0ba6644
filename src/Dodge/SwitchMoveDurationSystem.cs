/*
 * When an entity gains the MoveComplete flag, this gives it a new Move with a random duration and
 * the opposite direction. It then clears the flag so the next completion triggers again.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Starts a new sway the other way once a move is complete.</summary>
    public sealed class SwitchMoveDurationSystem : ReactiveSystem<GameEntity>
    {
        public SwitchMoveDurationSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.MoveComplete);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isMoveComplete;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                // Direction 1 becomes -1 and back again; Random.Range over floats may return
                // either bound, so durations lie in 0.5 to 1 inclusive.
                enemy.ReplaceMove(UnityEngine.Random.Range(0.5f, 1f), -enemy.move.Direction);
                // Clearing the flag removes the component, so the next time it is set to true
                // counts as a new add and the collector fires again.
                enemy.isMoveComplete = false;
            }
        }
    }
}
