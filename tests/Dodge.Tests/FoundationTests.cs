/*
 * Unit-level checks on single ECS systems, each run by hand against fresh shared contexts rather
 * than through the example host's frame loop. The tests cover enemy creation and pooling, the
 * spawn-interval step, animation asset assignment and initial sprite/text setup. Each test starts
 * from Scene.NewContexts, so static input, PlayerPrefs and the shared Contexts are reset.
 * Scene.Build runs only where the system needs the built scene's entities.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Dodge.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void CreateEnemySpawnsOnePooledEnemyAtTheCeilingPerOpenGate()
        {
            var contexts = Scene.NewContexts();
            Scene.Build(contexts);
            var create = new CreateEnemySystem(contexts);
            var position = new PositionEnemySystem(contexts);

            // Creating, positioning and creating again must still leave exactly one enemy, which
            // is what the Single assertion below checks.
            create.Execute();
            position.Execute();
            create.Execute();

            var enemy = Assert.Single(contexts.game.GetGroup(GameMatcher.Enemy).GetEntities());
            // The enemy's view is the same object held by the entity with id 0, so spawning reuses
            // a pooled view instead of making a new one.
            Assert.Same(contexts.game.GetEntityWithEntityId(0).view.Value, enemy.view.Value);
            Assert.Equal(GameParameters.schema.World.Spawns.CeilingHeight, enemy.view.Value.transform.position.y);
            // A lightning boost entity with the amount to spawn reset to 0 changes what the next
            // Execute spawns; the test then expects an enemy whose id is 53.
            contexts.game.CreateEntity().AddLightningBoost(5);
            contexts.game.ReplaceEnemyCurrentAmountToSpawn(0);
            create.Execute();
            Assert.Contains(contexts.game.GetGroup(GameMatcher.Enemy).GetEntities(), e => e.entityId.value == 53);
        }

        [Fact]
        public void SpawnIntervalShortensAtEveryTenthEnemyOnly()
        {
            var contexts = Scene.NewContexts();
            var system = new ChangeSpawnTimeIntervalSystem(contexts);
            // The interval is read before any Execute and compared by difference afterwards, so
            // the test holds whatever the starting interval is.
            var interval = EnemyComponent.GetCurrentSpawnTimeInterval();
            // Counts 0 and 9 must leave the interval alone, so 0 does not count as a tenth enemy
            // even though it is a multiple of ten.
            foreach (var count in new[] { 0, 9 })
            {
                contexts.game.ReplaceEnemyCounter(count);
                system.Execute();
            }

            Assert.Equal(interval, EnemyComponent.GetCurrentSpawnTimeInterval());
            contexts.game.ReplaceEnemyCounter(10);
            system.Execute();
            // At count 10 the interval drops by exactly 0.1, compared to four decimal places to
            // absorb float error.
            Assert.Equal(interval - 0.1f, EnemyComponent.GetCurrentSpawnTimeInterval(), 4);
        }

        [Fact]
        public void AnimationAssignersHandTheAssetDataToTheViews()
        {
            var contexts = Scene.NewContexts();
            // One host frame after Start is enough for the player's animation assigner to have
            // run.
            Example.Program.Frame(Scene.Start(contexts));
            var player = contexts.game.playerEntity;
            Assert.Equal(("Jump", 3f, true), (player.view.Value.GetComponent<PlayerBehaviour>().JumpClip.name, player.health.Value, player.hasBoostState));
            var enemies = new EnemyAnimationAssignerSystem(contexts);
            // This entity has an id and a plain GameObject view with no enemy behaviour on it, and
            // it must stay unassigned after Execute.
            var bare = contexts.game.CreateEntity();
            bare.AddEntityId(7);
            bare.AddEnemy();
            bare.AddView(new GameObject("Bare"));
            enemies.Execute();
            var enemy = contexts.game.CreateEntity();
            enemy.AddEnemy();
            // Sharing the view of entity 1 gives this enemy the scene's real enemy object, so the
            // assigner has its behaviour to work with.
            enemy.AddView(contexts.game.GetEntityWithEntityId(1).view.Value);

            enemies.Execute();

            Assert.False(bare.isEnemyAnimationAssigned);
            Assert.True(enemy.isEnemyAnimationAssigned);
            enemy.view.Value.GetComponent<EnemyBehaviour>().PlayDeathAnimation();
            // After the death animation is played, the enemy's view is expected to hold four
            // children.
            Assert.Equal(4, enemy.view.Value.transform.childCount);
        }

        [Fact]
        public void InitialSpritesShowTheSpriteAndTextOfTheIdAndEndInPlace()
        {
            var contexts = Scene.NewContexts();
            var system = new SetInitialSpritesSystem(contexts);
            var sprite = contexts.game.CreateEntity();
            sprite.AddEntityId(100);
            sprite.AddSprite(new Sprite());
            sprite.AddText("x3");
            // Id 100 matches the sprite entity above and id 999 matches nothing, so one counter
            // gets data and the other must be left without a sprite.
            var known = Counter(contexts.game, 100);
            var unknown = Counter(contexts.game, 999);

            system.Execute();

            Assert.Same(sprite.sprite.Sprite, known.GetComponent<SpriteRenderer>().sprite);
            Assert.Equal("x3", known.GetComponent<Text>().text);
            Assert.Null(unknown.GetComponent<SpriteRenderer>().sprite);
            // Both views must end with the scale x of 2 and position y of 3 that Counter gave
            // them, so the system restores the transform whether or not an id matched.
            Assert.All(new[] { known, unknown }, view => Assert.Equal((2f, 3f), (view.transform.localScale.x, view.transform.localPosition.y)));
        }

        /// <summary>
        /// Builds a counter view that has a sprite renderer, a text and their behaviours, with a
        /// non-default scale and position. It is registered on a new entity whose SpawnEntityId is
        /// the given id.
        /// </summary>
        private static GameObject Counter(GameContext game, int id)
        {
            var view = new GameObject("Counter");
            view.AddComponent<SpriteRenderer>();
            view.AddComponent<SpriteBehaviour>();
            view.AddComponent<Text>();
            view.AddComponent<TextBehaviour>();
            view.transform.localScale = new Vector3(2, 2, 1);
            view.transform.localPosition = new Vector3(1, 3, 0);
            var entity = game.CreateEntity();
            entity.AddView(view);
            entity.AddSpawnEntityId(id);
            return view;
        }
    }
}
