/*
 * Holds the tuning values in one shared static instance whose fields are public and mutable. Every
 * system reads them at the moment of use, so a change takes effect on the next read.
 */
namespace Dodge
{
    /// <summary>The game's tuning values, read through GameParameters.schema.</summary>
    public sealed class GameParameters
    {
        public static readonly GameParameters schema = new GameParameters();

        public WorldParameters World = new WorldParameters();
        public PlayerParameters Player = new PlayerParameters();
        public BulletsParameters Bullets = new BulletsParameters();
        public BoostsParameters Boosts = new BoostsParameters();
        public PickupsParameters Pickups = new PickupsParameters();
        public SurviveParameters Survive = new SurviveParameters();

        public sealed class WorldParameters
        {
            public SpawnsParameters Spawns = new SpawnsParameters();
            public WallsParameters Walls = new WallsParameters();
            /// <summary>
            /// This value and CeilingHeight (6) give a 12-unit drop. Enemies and pickups below y =
            /// -6 are destroyed or hidden.
            /// </summary>
            public float FloorHeight = -6;
        }

        public sealed class SpawnsParameters
        {
            public int ChangeSpawnTimeInterval = 10;
            public float CeilingHeight = 6;
            public float SpawnTimeInterval = 1.5f;
            public float SpawnTimeIntervalStep = 0.1f;
            public float Gravity = 5;
            /// <summary>
            /// Sideways sway in units per second, multiplied by each enemy's Move direction.
            /// </summary>
            public float SwaySpeed = 1;
        }

        public sealed class WallsParameters
        {
            /// <summary>
            /// LimitPlayerMoveSystem and Pickups.Drop use this range of -5 to 5 for x.
            /// </summary>
            public float MinXPosition = -5;
            public float MaxXPosition = 5;
        }

        public sealed class PlayerParameters
        {
            /// <summary>
            /// With three health, the player survives two unshielded enemy touches, since each
            /// touch subtracts one.
            /// </summary>
            public float Health = 3;
            public float Speed = 8;
            /// <summary>
            /// MovePlayerSystem multiplies Speed by this while a lightning boost runs, giving 8 × 2
            /// = 16 units per second.
            /// </summary>
            public float SpeedBoostFactor = 2;
        }

        public sealed class BulletsParameters
        {
            public int MagazineSize = 10;
            /// <summary>
            /// ShootBulletSystem applies this as a negated gravity of -12 on each bullet.
            /// </summary>
            public float Speed = 12;
        }

        public sealed class BoostsParameters
        {
            public float Seconds = 5;
            public int BulletCounterSpriteId = 100;
            public int ShieldCounterSpriteId = 101;
        }

        public sealed class PickupsParameters
        {
            /// <summary>
            /// A pickup drops when the enemy counter reaches 15, 30, 45 and so on.
            /// </summary>
            public int BoostDropEvery = 15;
            /// <summary>
            /// Pickups.Drop applies this gravity, 2, to each pickup it drops.
            /// </summary>
            public float Gravity = 2;
        }

        public sealed class SurviveParameters
        {
            public int SoundEvery = 10;
        }
    }
}
