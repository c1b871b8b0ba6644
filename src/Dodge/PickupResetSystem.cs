/*
 * Base for per-type reset systems. Each frame it hides shown pickups of its own type once they are
 * collected (health at or below zero) or below FloorHeight, and takes away their gravity.
 * Pickups.Drop later reactivates them and gives the gravity back.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Hides the shown pickups of its kind once collected or fallen below the floor.</summary>
    public abstract class PickupResetSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _pickups;
        /// <summary>
        /// When true, only Bullet pickups are handled. When false, only the boost pickups are
        /// handled.
        /// </summary>
        private readonly bool _bullet;

        protected PickupResetSystem(Contexts contexts, bool bullet)
        {
            _pickups = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Pickup, GameMatcher.View, GameMatcher.Health));
            _bullet = bullet;
        }

        public void Execute()
        {
            foreach (var pickup in _pickups)
            {
                var view = pickup.view.Value;
                // The activeSelf test means each shown pickup is hidden only once and is not
                // handled again on later frames.
                if (Pickups.IsBullet(pickup) == _bullet && view.activeSelf && (pickup.health.Value <= 0 || view.transform.position.y < GameParameters.schema.World.FloorHeight))
                {
                    view.SetActive(false);
                    pickup.RemoveGravity();
                }
            }
        }
    }
}
