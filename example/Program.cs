// The start: plays Unity's part and no more (splash, loading, then the game scene driven by stdin lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Core.Events;
using Core.Preferences;
using Core.Sets;
using Core.Variables;
using Dodge;
using Store;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>The host: scenes, input, time and trigger contacts, as Unity gives them.</summary>
    public static class Program
    {
        /// <summary>
        /// Ordered pairs of views that overlapped when last checked. Frame sends OnTriggerEnter2D
        /// only when a pair is first added. A contact that lasts many frames is therefore reported
        /// once, and it is reported again only after a frame in which the two were apart removed
        /// the pair.
        /// </summary>
        private static readonly HashSet<(GameObject, GameObject)> Touching = new HashSet<(GameObject, GameObject)>();
        /// <summary>
        /// Input words that press a key. A word not listed here presses nothing, but it may still
        /// name an action in Main.
        /// </summary>
        private static readonly Dictionary<string, KeyCode> Keys = new Dictionary<string, KeyCode>
        {
            ["shoot"] = KeyCode.Space, ["bullet"] = KeyCode.Alpha1, ["shield"] = KeyCode.Alpha2, ["lightning"] = KeyCode.Alpha3, ["esc"] = KeyCode.Escape
        };

        /// <summary>
        /// Set by BuildScene. It starts inactive and is only activated by the "menu" action.
        /// </summary>
        public static GameObject MenuPanel;
        /// <summary>
        /// Set by BuildScene and tied to the player entity only in Start, so it is null before
        /// BuildScene runs.
        /// </summary>
        public static GameObject PlayerView;

        public static void Main()
        {
            // Start, Frame and Status read this same shared instance, so the loop condition below
            // sees the state that the game systems change.
            var contexts = Contexts.sharedInstance;
            var splash = Splash();
            // Start is sent by message before the title scale is read, so the printed scale is the
            // one its Start left.
            splash.SendMessage("Start");
            Console.WriteLine($"splash: title pulsed to scale {splash.GetComponent<SplashScreen.SplashScreenTextFadeIn>().TextGameObject.transform.localScale.x}");
            // The printed state is whatever the loading step left in the State context.
            new GameObject("Loading").AddComponent<Loading.LoadingWrapper>().OnAnimationCompleted();
            Console.WriteLine($"loading: {contexts.state.state.GameState}");

            var controller = BuildScene(contexts);
            // The score wrapper gets its Text, Image and an empty IntVariable here. GameOver later
            // shows that variable after the loop.
            var score = controller.AddComponent<Score.GameScoreWrapper>();
            score.ScoreText = controller.AddComponent<Text>();
            score.ScoreImage = controller.AddComponent<Image>();
            score.LastGameScore = ScriptableObject.CreateInstance<IntVariable>();
            var menu = controller.GetComponent<MenuStack.MenuStackWrapper>();
            var quit = false;
            // Quitting only sets the flag, so the loop stops before reading the next line, never
            // in the middle of a frame.
            Application.quitting += () => quit = true;
            // Needs BuildScene first, because Start links PlayerView to the player entity created
            // there.
            Start(controller);

            // Each action runs once per occurrence of its word in a line, before that line's
            // frames. "back" does nothing unless the menu panel is open.
            var actions = new Dictionary<string, Action>
            {
                ["menu"] = () => MenuPanel.SetActive(true), ["restart"] = () => controller.SendMessage("OnLevelWasLoaded"), ["back"] = () =>
                {
                    if (menu.IsPanelOpened())
                    {
                        menu.OnPanelPressed();
                    }
                }
            };
            string line;
            // The loop ends when quitting, at the end of standard input, or as soon as the game
            // state is no longer Game after a line's frames.
            while (!quit && contexts.state.state.GameState == StateComponent.State.Game && (line = Console.ReadLine()) != null)
            {
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                // Only the first word starting with "x=" counts. It holds mouse button 0 at that
                // horizontal position for all ten frames of the line. Because the held set is
                // cleared first, a line without it releases the button. For "x=1.5 shoot" the
                // pointer sits at (1.5, 0, 0). A value that is not a number in invariant culture
                // makes float.Parse throw.
                var x = words.FirstOrDefault(word => word.StartsWith("x="));
                Input.mouseButtonsHeld.Clear();
                if (x != null)
                {
                    Input.mouseButtonsHeld.Add(0);
                    Input.mousePosition = new Vector3(float.Parse(x.Substring(2), CultureInfo.InvariantCulture), 0, 0);
                }

                // Actions run in word order, and a repeated word runs its action again.
                words.Where(actions.ContainsKey).ToList().ForEach(word => actions[word]());
                // Each line becomes ten frames of 0.05 seconds each, half a second of game time.
                for (var frame = 0; frame < 10; frame++)
                {
                    Input.keysDown.Clear();
                    // Keys are down only in the first frame, so a key word gives one press per
                    // line however many frames follow.
                    Input.keysDown.UnionWith(words.Where(word => frame == 0 && Keys.ContainsKey(word)).Select(word => Keys[word]));
                    Frame(controller);
                }

                // Status is read after all ten frames, so it shows the state at the end of the
                // line.
                Console.WriteLine(Status(contexts));
            }

            // OnDestroy goes to the controller before the game-over screen reads the score and
            // coins.
            controller.SendMessage("OnDestroy");
            // PlayerPrefs.GetInt returns 0 when "coins" was never set.
            Console.WriteLine($"game over: score {GameOver(score.LastGameScore).ScoreText.text}, coins {PlayerPrefs.GetInt("coins")}");

            var items = new StoreItemRegistry();
            // Lists each tab's item ids in the order the registries give them.
            foreach (var tab in new StoreTabRegistry().GetTabs())
            {
                Console.WriteLine($"store {tab.Type}: {string.Join(", ", items.GetItemsForTab(tab.Type).Select(item => item.Id))}");
            }

            // The purchase callback does nothing. The next line shows any change the purchase made
            // to the "coins" preference.
            new UnityStoreApi().BuyProduct("gold_5000", () => { });
            Console.WriteLine($"coins after buying gold_5000: {PlayerPrefs.GetInt("coins")}");
        }

        /// <summary>The splash screen, not yet started: music unless muted, and the pulsing title.</summary>
        public static GameObject Splash()
        {
            var splash = new GameObject("Splash");
            // Looping is set before the music component sees the source.
            splash.AddComponent<AudioSource>().loop = true;
            var music = splash.AddComponent<SplashScreen.PlaySplashScreenMusicOnFadeIn>();
            music.IsMusicMutedPreference = ScriptableObject.CreateInstance<BooleanPreference>();
            // The key names the stored preference that the music component checks.
            music.IsMusicMutedPreference.Key = "IsMusicMuted";
            var fadeIn = splash.AddComponent<SplashScreen.SplashScreenTextFadeIn>();
            fadeIn.TextGameObject = new GameObject("Title");
            // A fresh event; no listeners are registered to it here.
            fadeIn.OnCompleteEvent = ScriptableObject.CreateInstance<GameEvent>();
            return splash;
        }

        /// <summary>The game-over screen, shown once with the last game's score.</summary>
        public static Score.GameOverScoreWrapper GameOver(IntVariable score)
        {
            var gameOver = new GameObject("GameOver").AddComponent<Score.GameOverScoreWrapper>();
            gameOver.ScoreText = gameOver.gameObject.AddComponent<Text>();
            // With UseConstant false the reference reads the shared variable, so the score written
            // into it during the game is what shows.
            gameOver.LastGameScore = new IntReference { UseConstant = false, Variable = score };
            gameOver.TimeInGamePreference = ScriptableObject.CreateInstance<IntPreference>();
            gameOver.TimeInGamePreference.Key = "TimeInGame";
            // Start and then one Update, in that order, make up the whole life of this screen.
            gameOver.gameObject.SendMessage("Start");
            gameOver.gameObject.SendMessage("Update");
            return gameOver;
        }

        /// <summary>The game scene's objects and entities; returns the controller, not yet started (the player's view is linked by Start).</summary>
        public static GameObject BuildScene(Contexts contexts)
        {
            var game = contexts.game;
            // One object carries both animation components. The entity holding it is how systems
            // reach the prefabs and the clip.
            var asset = new GameObject("Animations");
            var enemyCompo = asset.AddComponent<EnemyCompo>();
            enemyCompo._deathParticlesPrefab = new GameObject("DeathParticles");
            enemyCompo._numberOfCirclesOnDeath = 3;
            enemyCompo._circlePrefab = new GameObject("Circle");
            asset.AddComponent<PlayerCompo>()._jumpClip = Resources.Load<AnimationClip>("Jump");
            game.CreateEntity().AddAnimation(asset);
            // Two Height entities, with colliders at x 0 and x 1.
            game.CreateEntity().AddHeight(Collider("Height", 0).GetComponent<Collider2D>());
            game.CreateEntity().AddHeight(Collider("Height", 1).GetComponent<Collider2D>());
            // Ids 0 to 53, except 52, become 53 inactive enemy views waiting in a pool. Id 52 is
            // kept for the player below.
            foreach (var id in Enumerable.Range(0, 54).Where(id => id != 52))
            {
                var enemy = Collider("Enemy" + id, 0);
                enemy.AddComponent<EnemyBehaviour>();
                enemy.AddComponent<ReportOnCollision>();
                // Enemy views stay inactive until a system activates them, and Frame skips
                // inactive views when finding contacts.
                enemy.SetActive(false);
                View(game, id, enemy);
            }

            var player = game.CreateEntity();
            player.AddEntityId(52);
            player.isPlayer = true;
            // The player starts at y -4.5. Its entity gets this view only in Start.
            PlayerView = Collider("Player", 0, -4.5f);
            PlayerView.AddComponent<PlayerBehaviour>();
            PlayerView.AddComponent<ReportOnCollision>();
            foreach (PickupComponent.PickupType type in Enum.GetValues(typeof(PickupComponent.PickupType)))
            {
                var view = Collider(type + "Pickup", 0);
                view.AddComponent<ReportOnCollision>();
                var pickupView = view.AddComponent<Pickup.PickupView>();
                // Pickup ids are 60 plus the type's enum value, so a type with value 2 gets id 62,
                // clear of the enemy ids 0 to 53.
                pickupView.EntityId = 60 + (int)type;
                pickupView.Type = type;
                // Start is sent while the view is still active, before it is hidden.
                view.SendMessage("Start");
                view.SetActive(false);
                var pickup = View(game, 60 + (int)type, view);
                pickup.AddPickup(type);
                pickup.AddHealth(1);
            }

            // One sprite entity per counter id. CreateCounterBoostSystem gives a new boost the
            // same id as its spawn id.
            foreach (var id in new[] { GameParameters.schema.Boosts.BulletCounterSpriteId, GameParameters.schema.Boosts.ShieldCounterSpriteId })
            {
                var sprite = game.CreateEntity();
                sprite.AddEntityId(id);
                sprite.AddSprite(Resources.Load<Sprite>("Counter" + id));
            }

            var clock = game.CreateEntity();
            // The clock shows "0" until its text is replaced.
            clock.AddText("0");
            clock.AddView(new GameObject("Clock"));
            clock.view.Value.AddComponent<Text>();
            clock.view.Value.AddComponent<TextBehaviour>();

            var controller = new GameObject("GameController");
            var menu = controller.AddComponent<MenuStack.MenuStackWrapper>();
            menu.Panel = new GameObject("MenuShade");
            menu.MenuStack = ScriptableObject.CreateInstance<GameObjectRuntimeSet>();
            MenuPanel = new GameObject("Menu");
            MenuPanel.SetActive(false);
            var item = MenuPanel.AddComponent<MenuStack.MenuStackItem>();
            // The panel and the wrapper share one runtime set, so the panel is tracked in the
            // stack the wrapper checks.
            item.MenuStack = menu.MenuStack;
            item.OnExitEvent = ScriptableObject.CreateInstance<GameEvent>();
            var sound = MenuPanel.AddComponent<Sound.CreateSoundEntityOnEvent>();
            // Raising the item's exit event creates the "menu-close" sound entity.
            sound.Event = item.OnExitEvent;
            sound.SoundFilename = new StringReference { Value = "menu-close" };
            // GameController is added last, and the scene is returned without Start being sent.
            controller.AddComponent<GameController>();
            return controller;
        }

        /// <summary>Starts the controller, then the player's view links itself, as its object starts after the controller.</summary>
        public static void Start(GameObject controller)
        {
            controller.SendMessage("Start");
            // Must follow BuildScene, which set PlayerView and created the player entity.
            Contexts.sharedInstance.game.playerEntity.AddView(PlayerView);
        }

        /// <summary>One frame: time moves on, new trigger contacts are reported both ways, then Update runs.</summary>
        public static void Frame(GameObject controller)
        {
            // A fixed step of 0.05 seconds; Time.time only grows by this step.
            Time.deltaTime = 0.05f;
            Time.time += Time.deltaTime;
            var player = Contexts.sharedInstance.game.playerEntity.view.Value;
            // Only active views with a Collider2D take part. Distinct drops a GameObject shared by
            // several entities, so it is never paired with itself.
            var views = Contexts.sharedInstance.game.GetGroup(GameMatcher.View).Select(entity => entity.view.Value)
                .Where(view => view.activeSelf && view.GetComponent<Collider2D>() != null).Distinct().ToArray();
            // Each unordered pair is checked once, with the earlier view first.
            for (var i = 0; i < views.Length; i++)
            {
                for (var j = i + 1; j < views.Length; j++)
                {
                    var (a, b) = (views[i], views[j]);
                    // A pickup takes part only in a contact with the player. Any other pair that
                    // includes a pickup is treated as apart.
                    var pickupPair = (a.GetComponent<Pickup.PickupView>() != null && b != player) || (b.GetComponent<Pickup.PickupView>() != null && a != player);
                    if (pickupPair || !a.GetComponent<Collider2D>().bounds.Intersects(b.GetComponent<Collider2D>().bounds))
                    {
                        Touching.Remove((a, b));
                    }
                    else if (Touching.Add((a, b)))
                    {
                        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
                        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
                    }
                }
            }

            // Update runs after contacts, so systems see this frame's collisions.
            controller.SendMessage("Update");
        }

        private static string Status(Contexts contexts)
        {
            var game = contexts.game;
            var player = game.playerEntity;
            // Enemy positions with one decimal place, such as "(1.0,-2.5)".
            var enemies = game.GetGroup(GameMatcher.Enemy).Select(enemy => enemy.view.Value.transform.position).Select(p => $"({p.x:0.0},{p.y:0.0})");
            // Names of the boosts that have at least one entity running.
            var boosts = new[] { ("bullet", GameMatcher.BulletBoost), ("shield", GameMatcher.ShieldBoost), ("lightning", GameMatcher.LightningBoost) }
                .Where(boost => game.GetGroup(boost.Item2).count > 0).Select(boost => boost.Item1);
            // Counts only active pickup views. Coins come from the "coins" preference, which is 0
            // if unset.
            return $"time {contexts.time.time.TimeSinceMatchStarted} | {contexts.state.state.GameState} | x {player.view.Value.transform.position.x:0.00}"
                + $" | health {player.health.Value} | bullets {game.bulletCounter.BulletCount} | enemies {string.Join(" ", enemies)}"
                + $" | pickups {game.GetGroup(GameMatcher.Pickup).Count(pickup => pickup.view.Value.activeSelf)} | boosts {string.Join(" ", boosts)} | coins {PlayerPrefs.GetInt("coins")}";
        }

        private static GameObject Collider(string name, float x, float y = 0)
        {
            // A bare object with a Collider2D placed at (x, y, 0); y defaults to 0.
            var gameObject = new GameObject(name);
            gameObject.AddComponent<Collider2D>();
            gameObject.transform.position = new Vector3(x, y, 0);
            return gameObject;
        }

        private static GameEntity View(GameContext game, int id, GameObject view)
        {
            // An entity with an EntityId and the given view, returned so callers can add more
            // components.
            var entity = game.CreateEntity();
            entity.AddEntityId(id);
            entity.AddView(view);
            return entity;
        }
    }
}
