/*
 * End-to-end scenarios driven through the example host, one frame at a time, via Scene.Start and
 * Scene.Frames. Each test runs one gameplay feature: the clock and spawning, quitting, pickups,
 * the three boosts, event sounds and background music. Keys last one frame and time advances 0.05
 * s per frame. Item storage is filled through the ItemStorage singleton, and a boost is then used
 * by pressing its number key.
 */
using System.Linq;
using Store;
using UnityEngine;
using Xunit;

namespace Dodge.Tests
{
    public class GameTests
    {
        [Fact]
        public void TheExampleHostRunsTheGameWithAClockAndSpawnsAtTheInterval()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            // With 0.05 s per frame, 41 frames advance Time.time by 2.05 s, which the clock floors
            // to 2 whole seconds of match time.
            for (var frame = 0; frame < 41; frame++)
            {
                Example.Program.Frame(controller);
            }

            Assert.Equal(StateComponent.State.Game, contexts.state.state.GameState);
            Assert.Equal(2, contexts.time.time.TimeSinceMatchStarted);
            Assert.Equal("2", contexts.game.GetGroup(GameMatcher.Text).GetSingleEntity().view.Value.GetComponent<UnityEngine.UI.Text>().text);
            // By two seconds the spawner has counted two enemies.
            Assert.Equal(2, contexts.game.enemyCounter.Count);
        }

        [Fact]
        public void EscapeQuitsThroughTheSystemTreeOnlyWhileThePlayerIsAlive()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var quits = 0;
            System.Action quit = () => quits++;
            Application.quitting += quit;
            // The first Escape comes while the player still has a BoostState and must not raise
            // Application.quitting.
            Scene.Frames(controller, 2, KeyCode.Escape);
            contexts.game.playerEntity.RemoveBoostState();
            // After BoostState is removed, one more Escape must fire quitting, making the total
            // exactly 1.
            Scene.Frames(controller, 1, KeyCode.Escape);
            Application.quitting -= quit;
            Assert.Equal(1, quits);
        }

        [Fact]
        public void PickupsDropAndHideAndGetTheirHealthBack()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var game = contexts.game;
            var bullet = game.GetEntityWithEntityId(60);
            // Emptying the bullet counter makes the bullet pickup with id 60 appear above the play
            // area on the next frame.
            game.ReplaceBulletCounter(0, 10);
            Scene.Frames(controller, 1);
            Assert.True(bullet.view.Value.activeSelf && bullet.view.Value.transform.position.y > 5);

            Scene.Touch(bullet.view.Value, game.playerEntity.view.Value);
            Scene.Frames(controller, 1);
            Assert.False(bullet.view.Value.activeSelf);
            // Touching the player hides the pickup, refills the bullet count to 10 and restores
            // the pickup's health to 1 so it can drop again.
            Assert.Equal((10, 1f), (game.bulletCounter.BulletCount, bullet.health.Value));
            // An enemy count of 15 brings out exactly one of the boost pickups 61 or 62, and
            // Single finds whichever is active.
            game.ReplaceEnemyCounter(15);
            Scene.Frames(controller, 1);
            var boost = new[] { 61, 62 }.Select(game.GetEntityWithEntityId).Single(pickup => pickup.view.Value.activeSelf).view.Value;
            // Moving the boost pickup down to y -7 must get it hidden on the next frame.
            boost.transform.position = new Vector3(0, -7, 0);
            Scene.Frames(controller, 1);
            Assert.False(boost.activeSelf);
        }

        [Fact]
        public void BulletBoostMakesShotsFreeAndShowsItsCounterUntilItEnds()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var boosts = contexts.game.GetGroup(GameMatcher.BulletBoost);
            // Pressing 1 with no stored bullet boost must create no boost entity.
            Scene.Frames(controller, 2, KeyCode.Alpha1);
            Assert.Equal(0, boosts.count);
            Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("bullet-boost", 1);

            Scene.Frames(controller, 2, KeyCode.Alpha1);
            var counter = boosts.GetSingleEntity().view.Value;
            // Using the stored boost shows a counter whose sprite is named Counter100 and consumes
            // the item.
            Assert.Equal("Counter100", counter.GetComponent<SpriteRenderer>().sprite.name);
            Assert.False(Singleton<ItemStorage>.Instance.HasItem("bullet-boost"));
            Scene.Frames(controller, 1, KeyCode.Space);
            // A shot taken during the boost leaves the count at its full 10.
            Assert.Equal(10, contexts.game.bulletCounter.BulletCount);
            // A further 100 frames, 5 s at 0.05 s, end the boost and hide its counter.
            Scene.Frames(controller, 100);

            Assert.Equal(0, boosts.count);
            Assert.False(counter.activeSelf);
        }

        [Fact]
        public void ShieldBoostGlowsAndDestroysTouchingEnemiesUntilItEnds()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var player = contexts.game.playerEntity;
            Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("shield-boost", 1);
            Scene.Frames(controller, 2, KeyCode.Alpha2);
            // The shield's glow is the particle system on the player view's first child.
            Assert.True(player.view.Value.transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);

            var enemy = contexts.game.GetGroup(GameMatcher.Enemy).GetEntities()[0];
            Scene.Touch(enemy.view.Value, player.view.Value);
            Scene.Frames(controller, 1);
            // A touching enemy is destroyed by the shield, and the player keeps all 3 health.
            Assert.False(enemy.hasEnemy);
            Assert.Equal(3, player.health.Value);
            // After 100 more frames the shield is over, so the next enemy touch costs one health
            // point, from 3 to 2.
            Scene.Frames(controller, 100);
            Scene.Touch(contexts.game.GetGroup(GameMatcher.Enemy).GetEntities()[0].view.Value, player.view.Value);
            Scene.Frames(controller, 1);
            Assert.Equal(2, player.health.Value);
        }

        [Fact]
        public void LightningBoostParalysesSpeedsUpAndSparesThePlayerUntilItEnds()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var player = contexts.game.playerEntity;
            Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("lightning-boost", 1);
            Scene.Frames(controller, 2, KeyCode.Alpha3);
            var first = contexts.game.GetGroup(GameMatcher.Enemy).GetEntities()[0].view.Value.transform;
            var hanging = first.position.y;
            // Holding the left button with the pointer at x 5 for one 0.05 s frame moves the
            // player to x 0.8 while the boost is active.
            Input.mouseButtonsHeld.Add(0);
            Input.mousePosition = new Vector3(5, 0, 0);
            Scene.Frames(controller, 1);
            Input.mouseButtonsHeld.Clear();
            Assert.Equal(0.8f, player.view.Value.transform.position.x, 3);

            Scene.Touch(first.gameObject, player.view.Value);
            Scene.Frames(controller, 32);
            // For 32 frames after a touch the first enemy stays at its height and the player keeps
            // 3 health; an enemy with id 53 is also expected.
            Assert.Equal((hanging, 3f), (first.position.y, player.health.Value));
            Assert.Contains(contexts.game.GetGroup(GameMatcher.Enemy).GetEntities(), enemy => enemy.entityId.value == 53);
            Scene.Frames(controller, 72);
            // After 72 more frames the boost is over and the first enemy falls below where it
            // hung.
            Assert.True(first.position.y < hanging);
        }

        [Fact]
        public void EventSoundsPlayOnceAndFinishedOnesAreCleanedUp()
        {
            var contexts = Scene.NewContexts();
            Scene.Build(contexts);
            var player = contexts.game.playerEntity;
            // The BoostState is added before the systems exist so that removing it below is a
            // change the die sound reacts to.
            player.AddBoostState();
            var systems = new Feature().Add(new PickupBulletAudioSystems(contexts)).Add(new PickupBoostAudioSystems(contexts)).Add(new ShootAudioSystems(contexts))
                .Add(new OnDieAudioSystems(contexts)).Add(new SurviveAudioSystems(contexts)).Add(new SoundSystems(contexts));
            // Five triggers are set before one Execute: a shot, two pickups with health 0, the
            // player's BoostState removed and match time moved to 10.
            contexts.game.CreateEntity().isShootBullet = true;
            contexts.game.GetEntityWithEntityId(60).ReplaceHealth(0);
            contexts.game.GetEntityWithEntityId(61).ReplaceHealth(0);
            player.RemoveBoostState();
            contexts.time.ReplaceTime(10);

            systems.Execute();
            var audios = contexts.game.GetGroup(GameMatcher.Audio);
            // Each trigger must yield one sound, checked by clip name in sorted order so the order
            // of creation does not matter.
            Assert.Equal(new[] { "die", "pickup-boost", "pickup-bullet", "shoot", "survive" }, audios.Select(a => a.audio.Asset.GetComponent<AudioSource>().clip.name).OrderBy(n => n));
            // Cleanup must remove all five audio entities.
            systems.Cleanup();
            Assert.Equal(0, audios.count);
        }

        [Fact]
        public void BackgroundMusicLoopsUntilNewMusicReplacesIt()
        {
            var contexts = Scene.NewContexts();
            var controller = Scene.Start(contexts);
            var audios = contexts.game.GetGroup(GameMatcher.Audio);
            Scene.Frames(controller, 3);
            // After three frames the only audio entity is the looping background music, and it is
            // playing.
            Assert.True(audios.GetSingleEntity().audio.Asset.GetComponent<AudioSource>().isPlaying);

            Example.Program.MenuPanel.SetActive(true);
            // Opening and then closing the menu panel queues a menu-close sound before the boss
            // music is requested.
            Example.Program.MenuPanel.SetActive(false);
            contexts.audio.CreateEntity().AddSound("boss", true, 1f, 1f);
            Scene.Frames(controller, 2);
            // The earlier music entity is gone and the list holds menu-close then boss, so new
            // music replaces the old loop.
            Assert.Equal(new[] { "menu-close", "boss" }, audios.Select(a => a.audio.Asset.name));
        }
    }
}
