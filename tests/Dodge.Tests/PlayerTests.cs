/*
 * Player scenarios driven through the example host: pointer movement clamped by the walls,
 * shooting and refills, dying from enemy touches with the restart afterwards, and first-run
 * settings. Touches are sent with Scene.Touch, and time moves 0.05 s per frame.
 */
using System;
using UnityEngine;
using Xunit;

namespace Dodge.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void HeldPointerMovesThePlayerAtItsSpeedWithinTheWalls()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var player = contexts.game.playerEntity.view.Value.transform;
            Input.mousePosition = new Vector3(20, 0, 0);
            Input.mouseButtonsHeld.Add(0);

            Scene.Frames(controller, 5);
            // Five frames of 0.05 s put the player at x 2, compared to three decimals.
            Assert.Equal(2, player.position.x, 3);
            Scene.Frames(controller, 20);
            // Twenty more frames would carry it further, so ending at exactly 5 shows the wall
            // stops it.
            Assert.Equal(5, player.position.x);
        }

        [Fact]
        public void SpaceShootsARisingBulletWhileBulletsLastAndThePickupRefills()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var bullets = contexts.game.GetGroup(GameMatcher.Bullet);

            Scene.Frames(controller, 2, KeyCode.Space);
            Assert.True(bullets.GetSingleEntity().view.Value.transform.position.y > -4);
            // A single press fires one rising bullet and spends one of the 10 bullets.
            Assert.Equal(9, contexts.game.bulletCounter.BulletCount);
            contexts.game.ReplaceBulletCounter(0, 10);
            Scene.Frames(controller, 2, KeyCode.Space);
            // With the counter at 0, pressing Space again adds no bullet, so the group still holds
            // only the first one.
            Assert.Equal(1, bullets.count);
            // Setting the bullet pickup's health to 0 counts as collecting it, and the count goes
            // back to 10.
            contexts.game.GetEntityWithEntityId(60).ReplaceHealth(0);
            Scene.Frames(controller, 1);
            Assert.Equal(10, contexts.game.bulletCounter.BulletCount);
        }

        [Fact]
        public void LiveEnemyTouchesKillThePlayerAndEndTheGameUntilARestart()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var player = contexts.game.playerEntity;
            // A stored best of 5 and match time of 12 make the game-over save replace it with 12.
            PlayerPrefs.SetInt("MaxScore", 5);
            contexts.time.ReplaceTime(12);
            Scene.Frames(controller, 1);
            var enemy = contexts.game.GetGroup(GameMatcher.Enemy).GetSingleEntity();

            // An enemy in pre-death does not hurt, so health stays 3 after this touch.
            enemy.isEnemyInPreDeath = true;
            Scene.Touch(enemy.view.Value, player.view.Value);
            Scene.Frames(controller, 1);
            Assert.Equal(3, player.health.Value);
            enemy.isEnemyInPreDeath = false;
            // Three live touches use up all 3 health.
            for (var i = 0; i < 3; i++)
            {
                Scene.Touch(enemy.view.Value, player.view.Value);
                Scene.Frames(controller, 1);
            }

            Scene.Frames(controller, 2);
            Assert.False(player.hasBoostState);
            Assert.Equal((StateComponent.State.GameOver, 12), (contexts.state.state.GameState, PlayerPrefs.GetInt("MaxScore")));
            // The level-loaded message resets the player to 3 health and gives back its
            // BoostState.
            controller.SendMessage("OnLevelWasLoaded");
            Assert.Equal((3f, true), (player.health.Value, player.hasBoostState));
            var destroyed = Destroyed(contexts);
            Scene.Frames(controller, 1);
            GC.Collect();
            // After one frame and a collection nothing may keep the destroyed entity alive.
            Assert.False(destroyed.IsAlive);
        }

        /// <summary>
        /// The entity is made in its own method so the test's frame holds no strong reference that
        /// would keep it from being collected.
        /// </summary>
        static WeakReference Destroyed(Contexts contexts)
        {
            var entity = contexts.game.CreateEntity();
            entity.AddHealth(1);
            entity.Destroy();
            return new WeakReference(entity);
        }

        [Fact]
        public void SettingsMarkTheFirstTrainingAndApplyTheMutedSound()
        {
            Scene.NewContexts();
            PlayerPrefs.SetInt("IsSoundMuted", 1);
            // A separate Contexts is used here, as only the initialize systems are needed.
            var systems = new SettingSystems(new Contexts());

            systems.Initialize();
            Assert.Equal(1, PlayerPrefs.GetInt("IsTrainingFirstTime"));
            Assert.Equal(0, AudioListener.volume);
            // The first Initialize stores 1 for the first training run and the second changes it
            // to 0; a muted-sound setting of 1 gives volume 0.
            systems.Initialize();
            Assert.Equal(0, PlayerPrefs.GetInt("IsTrainingFirstTime"));
        }
    }
}
