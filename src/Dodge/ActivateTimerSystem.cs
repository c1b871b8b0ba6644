/*
 * Runs once at startup. It zeroes the match clock, the enemy counter and the amount to spawn, then
 * sets the state to Game. CountTimerSystem needs that state before it counts, and it keeps Main's
 * input loop running.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Starts the match: clock and enemy counts at 0, state Game.</summary>
    public sealed class ActivateTimerSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        public ActivateTimerSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            _contexts.time.ReplaceTime(0);
            _contexts.game.ReplaceEnemyCounter(0);
            _contexts.game.ReplaceEnemyCurrentAmountToSpawn(0);
            _contexts.state.ReplaceState(StateComponent.State.Game);
        }
    }
}
