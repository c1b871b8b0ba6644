using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dodge.Tests
{
    /// <summary>
    /// Builds the scene objects a test needs, on fresh contexts and a reset engine stand-in.
    /// </summary>
    public static class Scene
    {
        public static Contexts NewContexts()
        {
            Input.keysDown.Clear();
            Input.mouseButtonsHeld.Clear();
            PlayerPrefs.DeleteAll();
            Time.deltaTime = 0.05f;
            Time.time = 0;
            Contexts.sharedInstance = new Contexts();
            return Contexts.sharedInstance;
        }

        public static GameObject Collider(string name, float x = 0, float y = 0)
        {
            var gameObject = new GameObject(name);
            gameObject.AddComponent<Collider2D>();
            gameObject.transform.position = new Vector3(x, y, 0);
            return gameObject;
        }

        public static void EnemyPool(GameContext game)
        {
            var asset = new GameObject("Animations");
            var enemyCompo = asset.AddComponent<EnemyCompo>();
            enemyCompo._deathParticlesPrefab = new GameObject("Particles");
            enemyCompo._numberOfCirclesOnDeath = 2;
            enemyCompo._circlePrefab = new GameObject("Circle");
            asset.AddComponent<PlayerCompo>();
            game.CreateEntity().AddAnimation(asset);
            game.CreateEntity().AddHeight(Collider("Wall", 1).GetComponent<Collider2D>());
            for (var id = 0; id <= 53; id++)
            {
                if (id == 52)
                {
                    continue;
                }

                var view = Collider("Enemy" + id);
                view.AddComponent<EnemyBehaviour>();
                view.AddComponent<ReportOnCollision>();
                view.SetActive(false);
                var entity = game.CreateEntity();
                entity.AddEntityId(id);
                entity.AddView(view);
            }
        }

        public static GameEntity Player(GameContext game)
        {
            var player = game.CreateEntity();
            player.isPlayer = true;
            player.AddEntityId(52);
            player.AddView(Collider("Player", 0, -4));
            player.view.Value.AddComponent<ReportOnCollision>();
            return player;
        }

        public static void Frames(Entitas.Systems systems, int count)
        {
            for (var i = 0; i < count; i++)
            {
                Time.time += Time.deltaTime;
                systems.Execute();
                systems.Cleanup();
            }
        }
    }
}
