/*
 * Quits the application when Escape is pressed. It does not quit if any player entity lacks a
 * BoostState component.
 */
using UnityEngine;
using Entitas;
using UnityEngine.SceneManagement;

namespace Dodge
{   
    public sealed class ExitSystem : IExecuteSystem
    {
        readonly IGroup<GameEntity> _playerGroup;

        public ExitSystem(Contexts contexts)
        {
            _playerGroup = contexts.game.GetGroup(GameMatcher.Player);
        }

        public void Execute()
        {
            if (Input.GetKeyDown(KeyCode.Escape) && IsPlayerDead() == false)
            {
                Application.Quit();
            }
        }

        /// <summary>
        /// Returns true as soon as any player is missing BoostState, and false when the group is
        /// empty.
        /// </summary>
        private bool IsPlayerDead()
        {
            foreach (var player in _playerGroup)
            {
                if (player.hasBoostState == false)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
