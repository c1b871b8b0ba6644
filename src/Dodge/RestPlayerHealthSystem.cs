/*
 * Runs once at start. It sets the player's Health to Player.Health (3) and makes sure the
 * BoostState component is present; ShootBulletSystem checks for it, and its later removal triggers
 * the death systems. The unique player entity must already exist, because there is no null check.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Starts the player alive, at full health.</summary>
    public sealed class RestPlayerHealthSystem : IInitializeSystem
    {
        private readonly GameContext _game;

        public RestPlayerHealthSystem(Contexts contexts)
        {
            _game = contexts.game;
        }

        public void Initialize()
        {
            var player = _game.playerEntity;
            player.ReplaceHealth(GameParameters.schema.Player.Health);
            // The guard is needed because Add throws in Entitas when the component is already
            // present, which would happen on a repeated initialisation.
            if (!player.hasBoostState)
            {
                player.AddBoostState();
            }
        }
    }
}
