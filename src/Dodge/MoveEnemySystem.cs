/*
 * Moves unfinished, unparalysed enemies sideways each frame and counts down their Move.Duration.
 * Once the duration runs out, MoveComplete drops them from the group.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Sways moving enemies sideways until their move duration runs out.</summary>
    public sealed class MoveEnemySystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _enemies;

        public MoveEnemySystem(Contexts contexts)
        {
            _enemies = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.Move, GameMatcher.View).NoneOf(GameMatcher.MoveComplete, GameMatcher.ParalyzeMovement));
        }

        public void Execute()
        {
            foreach (var enemy in _enemies)
            {
                enemy.view.Value.transform.position += new Vector3(enemy.move.Direction * GameParameters.schema.World.Spawns.SwaySpeed * Time.deltaTime, 0, 0);
                // This changes the component's field in place without Replace, so no collector
                // sees the change. With Duration 0.5 and a frame time of 0.02, it completes after
                // 25 frames.
                enemy.move.Duration -= Time.deltaTime;
                enemy.isMoveComplete = enemy.move.Duration <= 0;
            }
        }
    }
}
