/*
 * Each test builds new contexts and a controller through the Scene helpers, advances the game
 * frame by frame, and checks enemies through their entity flags and view transforms. A spawned
 * enemy appears at height 5.75, moves right, falls, spins and later turns its move direction to
 * -1. A rock contact leaves it alive, while a bullet starts pre-death and, eleven frames on, hides
 * its view. An enemy moved to y -7 is removed, and isParalyzeMovement holds an enemy still until
 * it is cleared.
 */
using UnityEngine;
using Xunit;

namespace Dodge.Tests
{
    public class EnemyTests
    {
        [Fact]
        public void SpawnedEnemyShowsFallsSwaysBackAndForthAndSpins()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            Scene.Frames(controller, 1);
            var enemy = contexts.game.GetGroup(GameMatcher.Enemy).GetSingleEntity();
            var view = enemy.view.Value.transform;
            var x = view.position.x;
            Assert.True(enemy.view.Value.activeSelf);
            // The third argument rounds both values to three decimal places before they are
            // compared.
            Assert.Equal(5.75f, view.position.y, 3);

            Scene.Frames(controller, 5);
            Assert.True(view.position.x > x && view.position.y < 5 && view.localRotation.eulerAngles.z > 0);
            // Assert.Contains stops at the first element whose predicate is true. This therefore
            // advances one frame at a time, at most twenty frames, until the enemy's move
            // direction turns to -1.
            Assert.Contains(System.Linq.Enumerable.Range(0, 20), frame =>
            {
                Scene.Frames(controller, 1);
                return enemy.move.Direction == -1;
            });
        }

        [Fact]
        public void EnemyHitByABulletDiesAfterItsAnimationAndFallenEnemiesAreRecycled()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            Scene.Frames(controller, 1);
            var enemy = contexts.game.GetGroup(GameMatcher.Enemy).GetSingleEntity();
            var view = enemy.view.Value;
            var bullet = contexts.game.CreateEntity();
            bullet.isBullet = true;
            var bulletView = Scene.Collider("Bullet");
            bullet.AddView(bulletView);

            // The rock contact comes first so that the following assert shows a non-bullet contact
            // does not start pre-death.
            view.SendMessage("OnTriggerEnter2D", Scene.Collider("Rock").GetComponent<Collider2D>());
            Scene.Frames(controller, 1);
            Assert.False(enemy.isEnemyInPreDeath);
            view.SendMessage("OnTriggerEnter2D", bulletView.GetComponent<Collider2D>());
            Scene.Frames(controller, 1);
            Assert.True(enemy.isEnemyInPreDeath);
            Assert.False(bulletView.activeSelf);
            Assert.Equal(4, view.transform.childCount);
            Scene.Frames(controller, 11);

            Assert.False(view.activeSelf);
            Assert.Empty(contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Bullet, GameMatcher.Enemy)).GetEntities());
            contexts.game.ReplaceEnemyCurrentAmountToSpawn(0);
            Scene.Frames(controller, 1);
            // GetSingleEntity throws when more than one enemy exists, and a null result would fail
            // on .view, so this line also checks that exactly one enemy respawned.
            var next = contexts.game.GetGroup(GameMatcher.Enemy).GetSingleEntity().view.Value;
            next.transform.position = new Vector3(0, -7, 0);
            Scene.Frames(controller, 1);
            Assert.Empty(contexts.game.GetGroup(GameMatcher.Enemy).GetEntities());
            Assert.False(next.activeSelf);
        }

        [Fact]
        public void ParalysedEnemyHangsStillUntilThePalsyIsLifted()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            Scene.Frames(controller, 1);
            var enemy = contexts.game.GetGroup(GameMatcher.Enemy).GetSingleEntity();
            var view = enemy.view.Value.transform;
            enemy.isParalyzeMovement = true;
            Scene.Frames(controller, 1);
            var still = view.position;

            Scene.Frames(controller, 5);
            // Vector3 has no Equals override here, so the struct's default equality compares x, y
            // and z exactly.
            Assert.Equal(still, view.position);
            enemy.isParalyzeMovement = false;
            Scene.Frames(controller, 2);

            Assert.True(view.position.y < still.y);
            Assert.False(enemy.isElevation);
        }
    }
}
