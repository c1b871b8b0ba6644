/*
 * Shared helpers for the pickup systems. IsBullet splits pickups by type, Hidden lists the
 * inactive ones of one type, and Drop brings one back at the ceiling with falling gravity.
 * PickupResetSystem does the reverse by hiding pickups again.
 */
using System.Linq;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Finds hidden pickups of a kind and drops them from the ceiling.</summary>
    public static class Pickups
    {
        public static bool IsBullet(GameEntity pickup)
        {
            return pickup.pickup.Type == PickupComponent.PickupType.Bullet;
        }

        public static GameEntity[] Hidden(IGroup<GameEntity> pickups, bool bullet)
        {
            // The filter reads the Pickup and View components, so the group passed in must contain
            // only entities that have both. ToArray takes a snapshot, so later Drop calls do not
            // affect the result.
            return pickups.Where(pickup => IsBullet(pickup) == bullet && !pickup.view.Value.activeSelf).ToArray();
        }

        public static void Drop(GameEntity pickup)
        {
            var walls = GameParameters.schema.World.Walls;
            // The float Random.Range includes both ends, so x lies anywhere from -5 to 5. Every
            // drop starts at y = 6 and z = 0.
            pickup.view.Value.transform.position = new Vector3(Random.Range(walls.MinXPosition, walls.MaxXPosition), GameParameters.schema.World.Spawns.CeilingHeight, 0);
            pickup.view.Value.SetActive(true);
            pickup.ReplaceGravity(GameParameters.schema.Pickups.Gravity);
        }
    }
}
