/*
 * Reacts whenever the unique enemy counter changes. Each time the count reaches a nonzero multiple
 * of the configured interval, it asks EnemyComponent to pick a new spawn time interval.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace Dodge
{   
    public sealed class ChangeSpawnTimeIntervalSystem : ReactiveSystem<GameEntity>
    {
        private readonly float changeTimeInterval;

        public ChangeSpawnTimeIntervalSystem(Contexts contexts) : base(contexts.game)
        {
            changeTimeInterval = GameParameters.schema.World.Spawns.ChangeSpawnTimeInterval;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.EnemyCounter);
        }

        protected override bool Filter(GameEntity entity)
        {
            // The int count is compared as a float. With an interval of 10, counts 10 and 20 pass,
            // while 0 and 15 are filtered out. An interval of 0 gives NaN, which never equals 0.
            return entity.hasEnemyCounter && entity.enemyCounter.Count != 0 && entity.enemyCounter.Count % changeTimeInterval == 0;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Runs once per batch, however many counter changes were collected.
            EnemyComponent.SetNewSpawnTimeInterval();
        }
    }
}
