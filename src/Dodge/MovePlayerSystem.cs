/*
 * Each frame while the pointer is held, steps every player's x toward the pointer's world x. The
 * speed is Player.Speed, doubled by SpeedBoostFactor while any lightning boost runs.
 * LimitPlayerMoveSystem later keeps the result inside the walls.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>While the pointer is pressed the player moves toward its x, faster with a lightning boost.</summary>
    public sealed class MovePlayerSystem : IExecuteSystem
    {
        private readonly IGroup<InputEntity> _pointers;
        private readonly IGroup<GameEntity> _players;
        private readonly IGroup<GameEntity> _lightningBoosts;

        public MovePlayerSystem(Contexts contexts)
        {
            _pointers = contexts.input.GetGroup(InputMatcher.Mouse);
            _players = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.View));
            _lightningBoosts = contexts.game.GetGroup(GameMatcher.LightningBoost);
        }

        public void Execute()
        {
            // This is computed once per frame: 8 without a boost, or 8 × 2 = 16 while a
            // LightningBoost entity exists.
            var speed = GameParameters.schema.Player.Speed * (_lightningBoosts.count > 0 ? GameParameters.schema.Player.SpeedBoostFactor : 1);
            foreach (var pointer in _pointers)
            {
                foreach (var player in _players)
                {
                    var transform = player.view.Value.transform;
                    if (pointer.mouse.isPressed)
                    {
                        // MoveTowards never overshoots. At speed 8 and a frame time of 0.02, a
                        // step covers at most 0.16, so a target 0.1 away is reached exactly. Only
                        // x changes.
                        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, pointer.mouse.mousePosition.x, speed * Time.deltaTime), transform.position.y, transform.position.z);
                    }
                }
            }
        }
    }
}
