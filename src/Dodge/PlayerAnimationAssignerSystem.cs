/*
 * Reacts to the player entity once it has a view but no PlayerAnimationAssigned flag. It hands the
 * jump clip from the PlayerCompo on the single Animation entity to the view's PlayerBehaviour.
 * Only the first collected entity is handled per run. It is flagged on success; on failure the run
 * returns and the entity stays unflagged.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace Dodge
{
    public sealed class PlayerAnimationAssignerSystem : ReactiveSystem<GameEntity>
    {   
        /// <summary>
        /// The group over the Animation component. Its single entity carries the PlayerCompo asset.
        /// </summary>
        readonly IGroup<GameEntity> animationGroup;

        public PlayerAnimationAssignerSystem(Contexts contexts) : base(contexts.game)
        {
            animationGroup = contexts.game.GetGroup(GameMatcher.Animation);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Player, GameMatcher.View).NoneOf(GameMatcher.PlayerAnimationAssigned));
        }

        protected override bool Filter(GameEntity entity)
        {
            // Rechecks the Player flag and the view, because either may have changed after the
            // entity was collected.
            return entity.isPlayer && entity.hasView;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                // Entitas throws if more than one Animation entity exists.
                GameEntity animationEntity = animationGroup.GetSingleEntity();
                if (AssignClips(entity, animationEntity.animation.Asset) == false)
                {
                    return;
                }

                entity.isPlayerAnimationAssigned = true;
                // Stops after the first success, so at most one entity is flagged per run.
                break;
            }
        }

        private bool AssignClips(GameEntity entity, GameObject animation)
        {
            // A missing PlayerCompo or PlayerBehaviour raises an exception here. It is caught,
            // logged and returned as false.
            try
            {
                var playerCompo = animation.GetComponent<PlayerCompo>();
                entity.view.Value.GetComponent<PlayerBehaviour>().AssignAnimationData(
                    playerCompo._jumpClip
                );
                
                return true;
            }
            catch (System.Exception e)
            {
                Debug.LogError($"Error en AnimationAssignerSystem: {e.Message} \n{e.StackTrace}");
                // The entity needs an EntityId component for this log line.
                Debug.LogError($"Entity ID: {entity.entityId.value}");
                return false;
            }
        }
    }
}
