/*
 * Checks the screens and store code around the game: loading, the menu stack, pickup collisions,
 * score display and banking, the splash screen, the store catalogue and purchases. Most tests
 * build components by hand on fresh GameObjects and call their Unity messages or event methods
 * directly. Shared state is checked through the state and audio contexts, PlayerPrefs and the
 * ItemStorage and NoAdsProvider singletons.
 */
using System.Linq;
using Core.Events;
using Core.Variables;
using Store;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Dodge.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void LoadingScreenEndsInGameLoadingCompleted()
        {
            var contexts = Scene.NewContexts();
            new GameObject("Loading").AddComponent<Loading.LoadingWrapper>().OnAnimationCompleted();
            Assert.Equal(StateComponent.State.GameLoadingCompleted, contexts.state.state.GameState);
        }

        [Fact]
        public void MenuStackShowsItsPanelWhileOpenAndClosingTheTopPanelSoundsOnce()
        {
            var contexts = Scene.NewContexts();
            var menu = Scene.Build(contexts).GetComponent<MenuStack.MenuStackWrapper>();
            var options = new GameObject("Options");
            // The options item starts inactive and is attached to the menu's own stack, so it
            // counts only once it is set active.
            options.SetActive(false);
            var item = options.AddComponent<MenuStack.MenuStackItem>();
            item.MenuStack = menu.MenuStack;
            item.OnExitEvent = ScriptableObject.CreateInstance<GameEvent>();
            var panel = Example.Program.MenuPanel;

            menu.gameObject.SendMessage("Start");
            menu.gameObject.SendMessage("Update");
            // With no item open, Update keeps the menu panel hidden.
            Assert.False(menu.Panel.activeSelf);
            options.SetActive(true);
            panel.SetActive(true);
            menu.gameObject.SendMessage("Update");
            Assert.True(menu.Panel.activeSelf);
            // The panel press and the exit event together close only the top panel, leaving
            // options on the stack and a single menu-close sound.
            menu.OnPanelPressed();

            panel.GetComponent<MenuStack.MenuStackItem>().OnExitEvent.Raise();
            Assert.False(panel.activeSelf);
            Assert.Equal(new[] { options }, menu.MenuStack.Items);
            Assert.Equal("menu-close", contexts.audio.GetEntities().Single().sound.Filename);
        }

        [Fact]
        public void CollectedPickupLosesItsHealthAndStoresItsBoost()
        {
            var contexts = Scene.NewContexts();
            Scene.Build(contexts);
            foreach (var (id, item) in new[] { (60, "bullet-boost"), (61, "shield-boost"), (62, "lightning-boost") })
            {
                var pickup = contexts.game.GetEntityWithEntityId(id);
                // The player's collider is sent to each pickup in turn as if it had touched it.
                pickup.view.Value.SendMessage("OnTriggerEnter2D", Example.Program.PlayerView.GetComponent<Collider2D>());
                // Collecting the pickup removes its collision reporter, drops its health to 0 and
                // stores its boost item.
                Assert.Null(pickup.view.Value.GetComponent<ReportOnCollision>());
                Assert.Equal(0, pickup.health.Value);
                Assert.True(Singleton<ItemStorage>.Instance.HasItem(item));
            }
        }

        [Fact]
        public void ScoreShowsDuringPlayAndIsBankedAtGameOver()
        {
            var contexts = Scene.NewContexts();
            var game = new GameObject("Score").AddComponent<Score.GameScoreWrapper>();
            game.ScoreText = game.gameObject.AddComponent<Text>();
            game.ScoreImage = game.gameObject.AddComponent<Image>();
            game.LastGameScore = ScriptableObject.CreateInstance<IntVariable>();
            game.gameObject.SendMessage("Start");
            contexts.state.ReplaceState(StateComponent.State.Game);
            contexts.time.ReplaceTime(7);
            game.gameObject.SendMessage("Update");
            // During play the score text and image are shown, and the text is the match time of 7.
            Assert.True(game.ScoreText.enabled && game.ScoreImage.enabled && game.ScoreText.text == "7");
            contexts.state.ReplaceState(StateComponent.State.GameOver);
            game.gameObject.SendMessage("Update");
            Assert.False(game.ScoreText.enabled || game.ScoreImage.enabled);

            PlayerPrefs.SetInt("TimeInGame", 30);
            var over = Example.Program.GameOver(game.LastGameScore);
            // Game over adds the 7 seconds to the 30 already stored for 37 total, gives 7 coins
            // and shows 7 on the game-over screen.
            Assert.Equal((37, 7, "7"), (PlayerPrefs.GetInt("TimeInGame"), PlayerPrefs.GetInt("coins"), over.ScoreText.text));
        }

        [Fact]
        public void SplashPlaysUnmutedMusicAndPulsesTheTextThenCompletesOnce()
        {
            var contexts = Scene.NewContexts();
            foreach (var muted in new[] { true, false })
            {
                // Music plays only when IsMusicMuted is 0, and the text pulse reaches a scale x of
                // 1.22 either way.
                PlayerPrefs.SetInt("IsMusicMuted", muted ? 1 : 0);
                var splash = Example.Program.Splash();
                var fadeIn = splash.GetComponent<SplashScreen.SplashScreenTextFadeIn>();
                var done = splash.AddComponent<Sound.CreateSoundEntityOnEvent>();
                done.SoundFilename = new StringReference { Value = "done" };
                fadeIn.OnCompleteEvent.RegisterListener(done);
                splash.SendMessage("Start");
                Assert.Equal(!muted, splash.GetComponent<AudioSource>().isPlaying);
                Assert.Equal(1.22f, fadeIn.TextGameObject.transform.localScale.x);
            }

            // Each of the two splashes raises its completion once, making two sound entities.
            Assert.Equal(2, contexts.audio.GetEntities().Length);
        }

        [Fact]
        public void StoreCatalogueListsTabsAndItems()
        {
            Scene.NewContexts();
            Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("Vice", 1);
            var items = new StoreItemRegistry();
            Assert.Equal(new[] { TabType.Premium, TabType.Skins, TabType.Boosts, TabType.Coins }, new StoreTabRegistry().GetTabs().Select(t => t.Type));
            Assert.Equal(new[] { "Pixelart", "Spacey", "Sasquatch", "Sketch" }, items.GetItemsForTab(TabType.Skins).Select(i => i.Id));
            // Five items come before the Boosts tab.
            Assert.Equal(5, items.GetItemsBeforeTab(TabType.Boosts).Count);
            Assert.Equal(TabType.Coins, items.GetItemForId("gold-15000").Value.TabType);
            // An unknown id returns an item whose Id is null.
            Assert.Null(items.GetItemForId("gold-1").Value.Id);
        }

        [Fact]
        public void PurchasesAreDeclinedAndOnlyAGrantedOneAddsItsGoods()
        {
            Scene.NewContexts();
            var store = new UnityStoreApi();
            var started = 0;
            store.BuyProduct("gold_15000", () => started++);
            store.BuyProduct("gold_1", () => started++);
            // Only the known product starts a purchase, and starting one grants no coins.
            Assert.Equal((1, 0), (started, PlayerPrefs.GetInt("coins")));
            foreach (var id in new[] { "gold_15000", "starter_pack", "no_ads" })
            {
                store.ProcessPurchase(new PurchaseEventArgs(new Product(id)));
            }

            // Processing the three granted products gives 165000 coins and 7 lightning boosts and
            // turns on no-ads.
            Assert.Equal((165000, 7), (PlayerPrefs.GetInt("coins"), PlayerPrefs.GetInt("lightning-boost")));
            Assert.True(Singleton<NoAdsProvider>.Instance.Get().GetValue());
        }
    }
}
