using System.Linq;
using Core.Events;
using Core.Preferences;
using Core.Sets;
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
        public void MenuStackShowsItsPanelWhileOpenAndClosesTheTopPanel()
        {
            var contexts = Scene.NewContexts();
            var stack = ScriptableObject.CreateInstance<GameObjectRuntimeSet>();
            var exit = ScriptableObject.CreateInstance<GameEvent>();
            Listen(exit, "close");
            var wrapper = new GameObject("Menu").AddComponent<MenuStack.MenuStackWrapper>();
            wrapper.Panel = new GameObject("Shade");
            wrapper.MenuStack = stack;
            var panels = new[] { Inactive("Options"), Inactive("Store") };
            foreach (var panel in panels)
            {
                var item = panel.AddComponent<MenuStack.MenuStackItem>();
                item.MenuStack = stack;
                item.OnExitEvent = exit;
            }

            wrapper.gameObject.SendMessage("Update");
            Assert.False(wrapper.Panel.activeSelf);
            panels[0].SetActive(true);
            panels[1].SetActive(true);
            wrapper.gameObject.SendMessage("Update");
            Assert.True(wrapper.Panel.activeSelf);

            wrapper.OnPanelPressed();

            Assert.False(panels[1].activeSelf);
            Assert.Equal(new[] { panels[0] }, stack.Items);
            Assert.Single(contexts.audio.GetEntities());
        }

        [Fact]
        public void SoundOnEventMakesOneSoundEntityPerRaiseUntilDisabled()
        {
            var contexts = Scene.NewContexts();
            var click = ScriptableObject.CreateInstance<GameEvent>();
            var listener = Listen(click, "click");
            click.Raise();
            click.Raise();
            listener.SetActive(false);
            click.Raise();
            Assert.Equal(new[] { "click", "click" }, contexts.audio.GetEntities().Select(e => e.sound.Filename));
        }

        [Fact]
        public void CollectedPickupLosesItsHealthAndStoresItsBoost()
        {
            var contexts = Scene.NewContexts();
            foreach (var (type, item) in new[] { (PickupComponent.PickupType.Bullet, "bullet-boost"), (PickupComponent.PickupType.Shield, "shield-boost"), (PickupComponent.PickupType.Lightning, "lightning-boost") })
            {
                var entity = contexts.game.CreateEntity();
                entity.AddEntityId(70 + (int)type);
                entity.AddHealth(1);
                var view = new GameObject("Pickup");
                view.AddComponent<ReportOnCollision>();
                var pickup = view.AddComponent<Pickup.PickupView>();
                pickup.EntityId = 70 + (int)type;
                pickup.Type = type;
                view.SendMessage("Start");
                view.SendMessage("OnTriggerEnter2D", Scene.Collider("Player").GetComponent<Collider2D>());
                Assert.Null(view.GetComponent<ReportOnCollision>());
                Assert.Equal(0, entity.health.Value);
                Assert.True(Singleton<ItemStorage>.Instance.HasItem(item));
            }
        }

        [Fact]
        public void ScoreShowsDuringPlayAndIsBankedAtGameOver()
        {
            var contexts = Scene.NewContexts();
            var score = ScriptableObject.CreateInstance<IntVariable>();
            var game = new GameObject("Score").AddComponent<Score.GameScoreWrapper>();
            game.ScoreText = game.gameObject.AddComponent<Text>();
            game.ScoreImage = game.gameObject.AddComponent<Image>();
            game.LastGameScore = score;
            game.gameObject.SendMessage("Start");
            contexts.state.ReplaceState(StateComponent.State.Game);
            contexts.time.ReplaceTime(7);
            game.gameObject.SendMessage("Update");
            Assert.True(game.ScoreText.enabled && game.ScoreImage.enabled);
            Assert.Equal("7", game.ScoreText.text);
            contexts.state.ReplaceState(StateComponent.State.GameOver);
            game.gameObject.SendMessage("Update");
            Assert.False(game.ScoreText.enabled || game.ScoreImage.enabled);

            var over = new GameObject("GameOver").AddComponent<Score.GameOverScoreWrapper>();
            over.ScoreText = over.gameObject.AddComponent<Text>();
            over.LastGameScore = new IntReference { UseConstant = false, Variable = score };
            over.TimeInGamePreference = ScriptableObject.CreateInstance<IntPreference>();
            over.TimeInGamePreference.Key = "TimeInGame";
            PlayerPrefs.SetInt("TimeInGame", 30);
            over.gameObject.SendMessage("Start");
            over.gameObject.SendMessage("Update");
            Assert.Equal(37, PlayerPrefs.GetInt("TimeInGame"));
            Assert.Equal(7, PlayerPrefs.GetInt("coins"));
            Assert.Equal("7", over.ScoreText.text);
        }

        [Fact]
        public void SplashPlaysUnmutedMusicAndPulsesTheTextThenCompletesOnce()
        {
            var contexts = Scene.NewContexts();
            var muted = ScriptableObject.CreateInstance<BooleanPreference>();
            muted.Key = "IsMusicMuted";
            foreach (var mute in new[] { true, false })
            {
                muted.SetValue(mute);
                var music = new GameObject("Music").AddComponent<SplashScreen.PlaySplashScreenMusicOnFadeIn>();
                music.IsMusicMutedPreference = muted;
                var source = music.gameObject.AddComponent<AudioSource>();
                source.loop = true;
                music.gameObject.SendMessage("Start");
                Assert.Equal(!mute, source.isPlaying);
            }

            var text = new GameObject("Splash").AddComponent<SplashScreen.SplashScreenTextFadeIn>();
            text.TextGameObject = new GameObject("Title");
            text.OnCompleteEvent = ScriptableObject.CreateInstance<GameEvent>();
            Listen(text.OnCompleteEvent, "done");
            text.gameObject.SendMessage("Start");
            Assert.Equal(1.22f, text.TextGameObject.transform.localScale.x);
            Assert.Single(contexts.audio.GetEntities());
        }

        [Fact]
        public void StoreCatalogueListsTabsAndItems()
        {
            Scene.NewContexts();
            Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("Vice", 1);
            var items = new StoreItemRegistry();
            Assert.Equal(new[] { TabType.Premium, TabType.Skins, TabType.Boosts, TabType.Coins }, new StoreTabRegistry().GetTabs().Select(t => t.Type));
            Assert.Equal(new[] { "Pixelart", "Spacey", "Sasquatch", "Sketch" }, items.GetItemsForTab(TabType.Skins).Select(i => i.Id));
            Assert.Equal(5, items.GetItemsBeforeTab(TabType.Boosts).Count);
            Assert.Equal(TabType.Coins, items.GetItemForId("gold-15000").Value.TabType);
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
            Assert.Equal(1, started);
            Assert.Equal(0, PlayerPrefs.GetInt("coins"));

            foreach (var id in new[] { "gold_15000", "starter_pack", "no_ads" })
            {
                store.ProcessPurchase(new PurchaseEventArgs(new Product(id)));
            }

            Assert.Equal(165000, PlayerPrefs.GetInt("coins"));
            Assert.Equal(7, PlayerPrefs.GetInt("lightning-boost"));
            Assert.True(Singleton<NoAdsProvider>.Instance.Get().GetValue());
        }

        private static GameObject Inactive(string name)
        {
            var gameObject = new GameObject(name);
            gameObject.SetActive(false);
            return gameObject;
        }

        private static GameObject Listen(GameEvent gameEvent, string sound)
        {
            var listener = Inactive("Listener");
            var component = listener.AddComponent<Sound.CreateSoundEntityOnEvent>();
            component.Event = gameEvent;
            component.SoundFilename = new StringReference { Value = sound };
            listener.SetActive(true);
            return listener;
        }
    }
}
