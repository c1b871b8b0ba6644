/*
 * Spawns one enemy per frame, but only when the shared pending-spawn amount is zero and
 * EnemyComponent reports a positive spawn interval. Each new entity takes an id from the enemy
 * counter modulo 52, or a fixed id while any lightning boost entity exists. It borrows the view
 * GameObject of an existing View entity with that id. Its x position is random between bounds
 * computed from the Height entities, and its y is the ceiling height. Afterwards both the enemy
 * counter and the pending-spawn amount are incremented, so no further spawn happens while that
 * amount stays nonzero.
 */
using Entitas;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

namespace Dodge
{   
    public sealed class CreateEnemySystem : IExecuteSystem
    {
        private readonly Contexts _contexts;
        private readonly IGroup<GameEntity> _prefabs;
        /// <summary>
        /// A scratch list reused for every id lookup. AddComponentWithId empties it after each use.
        /// </summary>
        private readonly List<GameEntity> _buffer = new List<GameEntity>();
        private readonly IGroup<GameEntity> _lightningBoostGroup;
        /// <summary>
        /// Replaces the counter-based id while a lightning boost entity exists. The counter path
        /// yields only ids 0 to 51.
        /// </summary>
        private readonly int lightningEntityId = 53;
        private readonly IGroup<GameEntity> _heightGroup;

        public CreateEnemySystem(Contexts contexts)
        {
            _contexts = contexts;
            _prefabs = contexts.game.GetGroup(GameMatcher.View);
            _lightningBoostGroup = contexts.game.GetGroup(GameMatcher.LightningBoost);
            _heightGroup = contexts.game.GetGroup(GameMatcher.Height);
        }

        public void Execute()
        {
            var isLightning = _lightningBoostGroup.count > 0;

            if (ShouldSpawn() && EnemyComponent.GetCurrentSpawnTimeInterval() > 0)
            {
                var newEntity = _contexts.game.CreateEntity();
                
                // With a counter of 57 and no lightning boost, the id is 57 % 52 = 5.
                var enemyEntityId = isLightning ? lightningEntityId : _contexts.game.enemyCounter.Count % 52;
                newEntity.AddEntityId(enemyEntityId);
                newEntity.AddEnemy();
                // A View entity carrying this id must already exist, because the first entry of
                // the lookup result is read.
                AddComponentWithId(newEntity, _prefabs, _buffer);
                // MinColliderHeight reads the collider on the view just assigned, so it must run
                // after AddComponentWithId.
                newEntity.AddSpawnPosition(new Vector2(UnityEngine.Random.Range(MinColliderHeight(newEntity), MaxColliderHeight()), GameParameters.schema.World.Spawns.CeilingHeight));
                newEntity.AddMove(UnityEngine.Random.Range(0.5f, 1f), 1);
                newEntity.AddRotation(360);
                newEntity.AddGravity(GameParameters.schema.World.Spawns.Gravity);

                _contexts.game.ReplaceEnemyCounter();
                // The pre-increment writes the new amount into the current component and passes
                // that same value to the replace.
                _contexts.game.ReplaceEnemyCurrentAmountToSpawn(++_contexts.game.enemyCurrentAmountToSpawn.Amount);
            }
        }

        /// <summary>
        /// Returns an x bound, not a height. It halves the tallest Height collider's vertical size,
        /// subtracts that from the minimum wall x, and adds the enemy collider's width. For
        /// example, MinXPosition -5, tallest height 4 and enemy width 1 give -5 - 2 + 1 = -6. The
        /// view must have a Collider2D.
        /// </summary>
        private float MinColliderHeight(GameEntity enemy)
        {
            var collidersWidth = new List<float>();
            foreach(var heightEntity in _heightGroup)
            {
                collidersWidth.Add(heightEntity.height.Value.bounds.size.y);
            }

            var enemyWidth = enemy.view.Value.GetComponent<Collider2D>().bounds.size.x;
            var maxWidth = Mathf.Max(collidersWidth.ToArray());

            return GameParameters.schema.World.Walls.MinXPosition - (maxWidth / 2) + enemyWidth;
        }

        /// <summary>
        /// Subtracts the largest x position among the Height entities from the maximum wall x. For
        /// example, MaxXPosition 5 with positions 1 and 2 gives 5 - 2 = 3.
        /// </summary>
        private float MaxColliderHeight()
        {
            var colliderPosition = new List<float>();
            foreach(var heightEntity in _heightGroup)
            {
                colliderPosition.Add(heightEntity.height.Value.transform.position.x);
            }

            var maxWidth = Mathf.Max(colliderPosition.ToArray());
            return GameParameters.schema.World.Walls.MaxXPosition - maxWidth;
        }

        /// <summary>
        /// Looks up View entities whose EntityId equals the target's id, using the buffer as
        /// output. It then gives the target the view GameObject of the first match and clears the
        /// buffer for the next spawn.
        /// </summary>
        private void AddComponentWithId(GameEntity targetEntity, IGroup<GameEntity> targetEntityWithView, List<GameEntity> targetEntities)
        {
            targetEntityWithView.GetEntitiesWithEntityId(targetEntity.entityId.value, targetEntityWithView.GetEntities(), targetEntities);
            targetEntity.AddView(targetEntities[0].view.Value);
            targetEntities.Clear();
        }

        /// <summary>
        /// Spawning is allowed only while the pending-spawn amount is exactly zero.
        /// </summary>
        private bool ShouldSpawn()
        {
            return _contexts.game.enemyCurrentAmountToSpawn.Amount == 0;
        }
    }
}
