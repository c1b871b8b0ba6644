/*
 * Clamps each player's x between the wall limits every frame and leaves y and z as they are. For
 * example, x = 6.3 becomes 5 and x = -7 becomes -5.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Keeps the player between the walls.</summary>
    public sealed class LimitPlayerMoveSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _players;

        public LimitPlayerMoveSystem(Contexts contexts)
        {
            _players = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.View));
        }

        public void Execute()
        {
            var walls = GameParameters.schema.World.Walls;
            foreach (var player in _players)
            {
                var transform = player.view.Value.transform;
                // Unity's Transform.position is a struct, so the whole vector has to be rebuilt
                // and assigned.
                transform.position = new Vector3(Mathf.Clamp(transform.position.x, walls.MinXPosition, walls.MaxXPosition), transform.position.y, transform.position.z);
            }
        }
    }
}
