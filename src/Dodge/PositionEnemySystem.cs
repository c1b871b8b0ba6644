/*
 * Places each enemy once its view exists and it has no InitialPositionApplied component. It sets
 * the local position from SpawnPosition with z 0, the z rotation from Rotation, and a scale of
 * one. It then adds InitialPositionApplied, which takes the entity out of the trigger's match so
 * it is never placed again.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    public sealed class PositionEnemySystem : ReactiveSystem<GameEntity>
    {   
        public PositionEnemySystem(Contexts contexts) : base(contexts.game)
        {}

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.AllOf(GameMatcher.Enemy, GameMatcher.View).NoneOf(GameMatcher.InitialPositionApplied));
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasEnemy && entity.hasView;
        }

        protected override void Execute(System.Collections.Generic.List<GameEntity> entities)
        {
            foreach (var enemy in entities)
            {
                SetPosition(enemy);
                SetRotation(enemy);
                SetScale(enemy);

                // Added only after all three setters succeed. An exception before this point
                // leaves the enemy eligible again.
                enemy.AddInitialPositionApplied();
            }
        }

        private void SetPosition(GameEntity enemy)
        {
            var view = enemy.view.Value;
            // Sets the local position, so the spawn coordinates are relative to the view's parent
            // transform.
            view.transform.localPosition = new Vector3(enemy.spawnPosition.X, enemy.spawnPosition.Y, 0);
        }

        private void SetRotation(GameEntity enemy)
        {
            // With the 360 degrees that CreateEnemySystem assigns, the result equals no rotation.
            enemy.view.Value.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, enemy.rotation.Angle));
        }

        private void SetScale(GameEntity enemy)
        {
            // Resets any scale the shared view carried before.
            enemy.view.Value.transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
