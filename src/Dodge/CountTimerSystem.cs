/*
 * Works only while the state is Game, adding each frame's delta to two accumulators. The first
 * adds whole seconds to the Time context's clock. The second runs only while the amount to spawn
 * is above 0, and sets that amount back to 0 once the current spawn interval has passed. Both
 * accumulators keep their values while the state is not Game.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>During the game counts whole seconds, and opens the spawn gate once the spawn interval has passed.</summary>
    public sealed class CountTimerSystem : IExecuteSystem
    {
        private readonly Contexts _contexts;
        private float _secondElapsed;
        private float _spawnElapsed;

        public CountTimerSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Execute()
        {
            if (_contexts.state.state.GameState != StateComponent.State.Game)
            {
                return;
            }

            _secondElapsed += Time.deltaTime;
            if (_secondElapsed >= 1)
            {
                // Subtracting 1 keeps the remainder, so at 0.05 per frame the clock ticks every 20
                // frames. At most one second is added per frame.
                _secondElapsed -= 1;
                _contexts.time.ReplaceTime(_contexts.time.time.TimeSinceMatchStarted + 1);
            }

            if (_contexts.game.enemyCurrentAmountToSpawn.Amount > 0)
            {
                _spawnElapsed += Time.deltaTime;
                if (_spawnElapsed >= EnemyComponent.GetCurrentSpawnTimeInterval())
                {
                    // Reset to 0 rather than carried over, so the next wait starts fresh.
                    _spawnElapsed = 0;
                    _contexts.game.ReplaceEnemyCurrentAmountToSpawn(0);
                }
            }
        }
    }
}
