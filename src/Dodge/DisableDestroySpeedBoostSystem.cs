/*
 * Each frame, while any LightningBoost entity exists, removes Collision from every touched player.
 * A reactive system that checks hasCollision when it executes, such as SetPlayerHealthSystem, then
 * skips that player if this system ran first.
 */
using Entitas;

namespace Dodge
{
    /// <summary>While a lightning boost runs, touches on the player are dropped.</summary>
    public sealed class DisableDestroySpeedBoostSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _lightningBoosts;
        private readonly IGroup<GameEntity> _touchedPlayers;

        public DisableDestroySpeedBoostSystem(Contexts contexts)
        {
            _lightningBoosts = contexts.game.GetGroup(GameMatcher.LightningBoost);
            _touchedPlayers = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.Collision));
        }

        public void Execute()
        {
            foreach (var player in _touchedPlayers)
            {
                // The boost check sits inside the loop, so with no boost running the players are
                // left untouched.
                if (_lightningBoosts.count > 0)
                {
                    player.RemoveCollision();
                }
            }
        }
    }
}
