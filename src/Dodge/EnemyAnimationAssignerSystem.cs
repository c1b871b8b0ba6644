/*
 * Reacts to enemy entities that have a view but no EnemyAnimationAssigned flag. It copies the
 * death particle prefab, circle count and circle prefab from the EnemyCompo on the single
 * Animation entity into the view's EnemyBehaviour. Only the first collected entity is handled per
 * run. On success that entity is flagged and the loop stops; on failure the run returns without
 * flagging it.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace Dodge
{
    public sealed class EnemyAnimationAssignerSystem : ReactiveSystem<GameEntity>
    {   
        /// <summary>
        /// The group over the Animation component. The single entity in it provides the shared
        /// animation asset.
        /// </summary>
        readonly IGroup<GameEntity> animationGroup;

        public EnemyAnimationAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            animationGroup = contexts.game.GetGroup(GameMatcher.Animation);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View).NoneOf(GameMatcher.EnemyAnimationAssigned));
        }

        protected override bool Filter(GameEntity entity)
        {
            // Checks enemy and view again, because either may have been removed after the entity
            // was collected.
            return entity.hasEnemy && entity.hasView;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                // Entitas throws if more than one Animation entity exists.
                GameEntity animationEntity = animationGroup.GetSingleEntity();
                if (AssignClips(entity, animationEntity.animation.Asset) == false)
                {
                    // A failed entity stays unflagged.
                    return;
                }

                entity.isEnemyAnimationAssigned = true;
                // Leaves the loop after the first success, so any other enemies in this batch are
                // not flagged by this run.
                break;
            }
        }

        private bool AssignClips(GameEntity entity, GameObject animation)
        {
            // Any exception inside, such as a missing EnemyCompo or EnemyBehaviour, is logged and
            // turned into false instead of propagating.
            try
            {
                var enemyCompo = animation.GetComponent<EnemyCompo>();
                entity.view.Value.GetComponent<EnemyBehaviour>().AssignAnimationData(
                    enemyCompo._deathParticlesPrefab,
                    enemyCompo._numberOfCirclesOnDeath,
                    enemyCompo._circlePrefab
                );
                
                return true;
            }
            catch (System.Exception e)
            {
                Debug.LogError($"Error en EnemyAnimationAssignerSystem: {e.Message} \n{e.StackTrace}");
                // The entity needs an EntityId component for this log line.
                Debug.LogError($"Entity ID: {entity.entityId.value}");
                return false;
            }
        }
    }
}
