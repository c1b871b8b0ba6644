/*
 * Watches the enemy counter, and whenever its count is a positive multiple of BoostDropEvery,
 * drops one hidden non-Bullet pickup chosen at random through Pickups. A pickup that is already
 * showing is not chosen again, and when every boost pickup is showing nothing drops.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Every BoostDropEvery enemies a random hidden Shield or Lightning pickup drops.</summary>
    public sealed class PickupBoostEnabledSystem : ReactiveSystem<GameEntity>
    {
        private readonly IGroup<GameEntity> _pickups;

        public PickupBoostEnabledSystem(Contexts contexts) : base(contexts.game)
        {
            _pickups = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Pickup, GameMatcher.View));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.EnemyCounter);
        }

        protected override bool Filter(GameEntity entity)
        {
            // With BoostDropEvery 15, counts 15 and 30 pass. Counts 14 and 0 fail, and the Count >
            // 0 check is what excludes 0.
            return entity.hasEnemyCounter && entity.enemyCounter.Count > 0 && entity.enemyCounter.Count % GameParameters.schema.Pickups.BoostDropEvery == 0;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var hidden = Pickups.Hidden(_pickups, false);
            if (hidden.Length > 0)
            {
                // The integer Random.Range excludes its upper bound, so with three hidden pickups
                // the index is 0, 1 or 2.
                Pickups.Drop(hidden[UnityEngine.Random.Range(0, hidden.Length)]);
            }
        }
    }
}
