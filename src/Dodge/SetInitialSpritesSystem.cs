/*
 * Reacts to entities that gain a SpawnEntityId. It finds the Sprite entities whose EntityId equals
 * that id and passes their sprite, and their text when one exists, to the view's SpriteBehaviour
 * and TextBehaviour. It then animates the view into place: the scale tweens from zero back to its
 * original value while the position moves from below the screen back to where it was. Both tweens
 * use random durations and OutQuad easing.
 */
using DG.Tweening;
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace Dodge
{
    public sealed class SetInitialSpritesSystem : ReactiveSystem<GameEntity>
    {
        /// <summary>
        /// Searched for both images and texts. A text is a Sprite entity that also has a Text
        /// component.
        /// </summary>
        readonly IGroup<GameEntity> sprites;

        public SetInitialSpritesSystem(Contexts contexts) : base(contexts.game)
        {
            sprites = contexts.game.GetGroup(GameMatcher.Sprite);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.SpawnEntityId);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Only the SpawnEntityId is checked. The entity must also have a view, or the steps
            // below fail.
            return entity.hasSpawnEntityId;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach(var entity in entities)
            {
                SetImageToInstance(entity);
                SetTextToInstance(entity);
                SendToPosition(entity);
            }
        }

        private void SetImageToInstance(GameEntity entity)
        {
            // A missing image skips only the sprite step; the text and the move-in animation still
            // run.
            GameEntity imageEntity = GetImageById(entity.spawnEntityId.Id);
            if (imageEntity == null)
            {
                return;
            }

            entity.view.Value.GetComponent<SpriteBehaviour>().SetSprite(imageEntity.sprite.Sprite);
        }

        private void SetTextToInstance(GameEntity entity)
        {
            GameEntity textEntity = GetTextById(entity.spawnEntityId.Id);
            if (textEntity == null)
            {
                return;
            }

            entity.view.Value.GetComponent<TextBehaviour>().SetText(textEntity.text.Text);
        }

        private GameEntity GetImageById(int Id)
        {
            // Returns the first match in group order, so duplicate ids resolve to whichever entity
            // the group yields first.
            foreach (var image in sprites)
            {
                if (image.hasEntityId && image.entityId.value == Id) 
                {
                    return image;
                }
            }

            // Logs a warning and returns null when no Sprite entity carries the id.
            Debug.LogWarning($"Image with Id {Id} is not defined");
            return null;
        }

        private GameEntity GetTextById(int Id)
        {
            foreach (var image in sprites)
            {
                // Unlike the image lookup, this one logs no warning when no text matches, because
                // many images have no text.
                if (image.hasEntityId && image.entityId.value == Id && image.hasText) 
                {
                    return image;
                }
            }

            return null;
        }

        private void SendToPosition(GameEntity entity)
        {
            var viewGameObject = entity.view.Value;

            // The current scale and position are captured before being reset, so the tweens return
            // the view to its laid-out state.
            var scale = viewGameObject.transform.localScale;
            var position = viewGameObject.transform.localPosition;
            viewGameObject.transform.localScale = Vector3.zero;
            // The y position is set to minus the screen height in pixels and used as a local
            // coordinate, which places the view below the visible area.
            viewGameObject.transform.localPosition = new Vector2(position.x, -Screen.height);

            // The scale and move tweens draw separate random durations between 0.5 and 0.8
            // seconds, so they can finish at different times.
            var scaleTween = viewGameObject.transform.DOScale(scale, UnityEngine.Random.Range(0.5f, 0.8f));
            scaleTween.SetEase(Ease.OutQuad);

            var positionTween = viewGameObject.transform.DOLocalMove(position, UnityEngine.Random.Range(0.5f, 0.8f));
            positionTween.SetEase(Ease.OutQuad);
        }
    }
}
