using Entitas;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Dodge.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void HeldPointerMovesThePlayerAtItsSpeedWithinTheWalls()
        {
            var contexts = Scene.NewContexts();
            var player = Scene.Player(contexts.game).view.Value.transform;
            var systems = new Feature().Add(new PlayerSystems(contexts)).Add(new MoveSystems(contexts));
            Input.mousePosition = new Vector3(20, 0, 0);
            Input.mouseButtonsHeld.Add(0);

            Scene.Frames(systems, 5);
            Assert.Equal(2, player.position.x, 3);
            Scene.Frames(systems, 20);
            Assert.Equal(5, player.position.x);
        }

        [Fact]
        public void SpaceShootsARisingBulletWhileBulletsLastAndThePickupRefills()
        {
            var contexts = Scene.NewContexts();
            Scene.Player(contexts.game).AddBoostState();
            var systems = new Feature().Add(new PlayerSystems(contexts)).Add(new BulletSystems(contexts)).Add(new GravitySystems(contexts));
            systems.Initialize();
            var bullets = contexts.game.GetGroup(GameMatcher.Bullet);

            Press(systems, KeyCode.Space);
            Assert.True(bullets.GetSingleEntity().view.Value.transform.position.y > -4);
            Assert.Equal(9, contexts.game.bulletCounter.BulletCount);
            contexts.game.ReplaceBulletCounter(0, 10);
            Press(systems, KeyCode.Space);
            Assert.Equal(1, bullets.count);

            var pickup = contexts.game.CreateEntity();
            pickup.AddPickup(PickupComponent.PickupType.Bullet);
            pickup.AddHealth(0);
            Scene.Frames(systems, 1);
            Assert.Equal(10, contexts.game.bulletCounter.BulletCount);
        }

        [Fact]
        public void LiveEnemyTouchesKillThePlayerAndEndTheGameUntilARestart()
        {
            var contexts = Scene.NewContexts();
            var player = Scene.Player(contexts.game);
            var systems = new Feature().Add(new SurviveSystems(contexts)).Add(new HealthSystems(contexts)).Add(new TimerSystems(contexts));
            systems.Initialize();
            PlayerPrefs.SetInt("MaxScore", 5);
            contexts.time.ReplaceTime(12);
            var enemy = contexts.game.CreateEntity();
            enemy.AddEnemy();
            enemy.AddView(Scene.Collider("Enemy"));
            var touch = enemy.view.Value.GetComponent<Collider2D>();

            enemy.isEnemyInPreDeath = true;
            player.view.Value.SendMessage("OnTriggerEnter2D", touch);
            Scene.Frames(systems, 1);
            Assert.Equal(3, player.health.Value);
            enemy.isEnemyInPreDeath = false;
            for (var i = 0; i < 3; i++)
            {
                player.view.Value.SendMessage("OnTriggerEnter2D", touch);
                Scene.Frames(systems, 1);
            }

            Scene.Frames(systems, 2);
            Assert.False(player.hasBoostState);
            Assert.Equal(StateComponent.State.GameOver, contexts.state.state.GameState);
            Assert.Equal(12, PlayerPrefs.GetInt("MaxScore"));
            systems.Initialize();
            Assert.Equal(3, player.health.Value);
            Assert.True(player.hasBoostState);
        }

        [Fact]
        public void ClockCountsSecondsOnTheLabelAndReopensTheSpawnGateAtTheInterval()
        {
            var contexts = Scene.NewContexts();
            Scene.EnemyPool(contexts.game);
            var label = contexts.game.CreateEntity();
            label.AddText("");
            label.AddView(new GameObject("Clock"));
            label.view.Value.AddComponent<Text>();
            label.view.Value.AddComponent<TextBehaviour>();
            var systems = new Feature().Add(new EnemySystems(contexts)).Add(new TimerSystems(contexts));
            systems.Initialize();
            Assert.Equal(StateComponent.State.Game, contexts.state.state.GameState);

            Scene.Frames(systems, 41);

            Assert.Equal(2, contexts.time.time.TimeSinceMatchStarted);
            Assert.Equal("2", label.view.Value.GetComponent<Text>().text);
            Assert.Equal(2, contexts.game.enemyCounter.Count);
        }

        [Fact]
        public void SettingsMarkTheFirstTrainingAndApplyTheMutedSound()
        {
            Scene.NewContexts();
            PlayerPrefs.SetInt("IsSoundMuted", 1);
            var systems = new SettingSystems(new Contexts());

            systems.Initialize();
            Assert.Equal(1, PlayerPrefs.GetInt("IsTrainingFirstTime"));
            Assert.Equal(0, AudioListener.volume);
            systems.Initialize();
            Assert.Equal(0, PlayerPrefs.GetInt("IsTrainingFirstTime"));
        }

        private static void Press(Systems systems, KeyCode key)
        {
            Input.keysDown.Add(key);
            Scene.Frames(systems, 1);
            Input.keysDown.Clear();
            Scene.Frames(systems, 1);
        }
    }
}
