/*
 * Every frame, turns the view of each unparalysed enemy with a Rotation about the z axis, by its
 * Angle scaled to the frame time.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Spins enemies that are not paralysed by their rotation, in degrees a second.</summary>
    public sealed class RotateEnemySystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _enemies;

        public RotateEnemySystem(Contexts contexts)
        {
            _enemies = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.Rotation, GameMatcher.View).NoneOf(GameMatcher.ParalyzeMovement));
        }

        public void Execute()
        {
            foreach (var enemy in _enemies)
            {
                // Scaling by Time.deltaTime makes Angle degrees a second: 90 at 0.02 seconds a
                // frame turns 1.8 degrees.
                enemy.view.Value.transform.Rotate(0, 0, enemy.rotation.Angle * Time.deltaTime);
            }
        }
    }
}
