/*
 * A Unity MonoBehaviour that owns the Entitas systems tree. Start builds the tree on the shared
 * contexts and initializes it. Update runs Execute and then Cleanup every frame, and OnDestroy
 * tears the tree down. On a level load, the contexts are kept while the systems are rebuilt, so
 * entities created earlier persist into the new tree.
 */
using UnityEngine;
using Entitas;
using Entitas.Unity;
using Dodge;

namespace Dodge
{
    public class GameController : MonoBehaviour
    {
        /// <summary>
        /// The root of the systems tree. It is reassigned on every level load.
        /// </summary>
        Systems systems;

        void Start()
        {
            // Editor will generate contexts
            var contexts = Contexts.sharedInstance;

            // Create systems
            systems = CreateSystems(contexts);

            // Init entitas systems
            systems.Initialize();
        }

        void Update()
        {
            // Execute runs the whole tree in the CreateSystems order before any Cleanup step runs.
            systems.Execute();
            systems.Cleanup();
        }

        void OnDestroy()
        {
            // Tears down every system in the tree. Unlike the level-load path, it does not
            // deactivate reactive systems first.
            systems.TearDown();
        }

        /// <summary>
        /// Builds a fresh systems tree on the shared contexts after a level load. The previous tree
        /// stops collecting and is torn down first.
        /// </summary>
        void OnLevelWasLoaded()
        {
            systems.DeactivateReactiveSystems();
            systems.TearDown();

            // Editor will generate contexts
            var contexts = Contexts.sharedInstance;

            // Create systems
            systems = CreateSystems(contexts);

            // Init entitas systems
            systems.Initialize();
        }

        /// <summary>
        /// Add returns the feature, so the calls chain, and insertion order is execution order.
        /// RestoreMaxPickupStatusSystem is created in four pickup features and
        /// CreateCounterBoostSystem in two, so separate instances of each run within one frame.
        /// </summary>
        Systems CreateSystems(Contexts contexts)
        {
            return new Feature("Systems").Add(new PlayerSystems(contexts))
            .Add(new EnemySystems(contexts))
            .Add(new MoveSystems(contexts))
            .Add(new BulletSystems(contexts))
            .Add(new PickupBoostSystems(contexts))
            .Add(new PickupBulletSystems(contexts))
            .Add(new PickupBulletBoostSystems(contexts))
            .Add(new PickupShieldBoostSystems(contexts))
            .Add(new PickupLightningBoostSystems(contexts))
            .Add(new SurviveSystems(contexts))
            .Add(new HealthSystems(contexts))
            .Add(new EffectsSystems(contexts))
            .Add(new AnimationSystems(contexts))
            .Add(new GravitySystems(contexts))
            .Add(new DestroySystems(contexts))
            .Add(new SoundSystems(contexts))
            .Add(new ExitSystems(contexts))
            .Add(new TimerSystems(contexts))
            .Add(new SettingSystems(contexts))
            // Extra Audio Systems
            .Add(new BackgroundAudioSystems(contexts))
            .Add(new PickupBulletAudioSystems(contexts))
            .Add(new PickupBoostAudioSystems(contexts))
            .Add(new ShootAudioSystems(contexts))
            .Add(new OnDieAudioSystems(contexts))
            .Add(new SurviveAudioSystems(contexts));
        }
    }
}
