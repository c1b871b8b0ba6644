/*
 * Runs whenever the Time context's clock component is added or replaced. It turns the current
 * whole-second value into a string and pushes it into both the Text component and the on-screen
 * TextBehaviour of every Game entity that has Text and View.
 */
using System.Collections.Generic;
using Entitas;

namespace Dodge
{
    /// <summary>Shows the clock's seconds on every Game entity with Text and View.</summary>
    public sealed class ShowTimerSystem : ReactiveSystem<TimeEntity>
    {
        private readonly IGroup<GameEntity> _labels;

        public ShowTimerSystem(Contexts contexts) : base(contexts.time)
        {
            // The Game context keeps this group up to date, so labels created after construction
            // are still reached in Execute.
            _labels = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Text, GameMatcher.View));
        }

        protected override ICollector<TimeEntity> GetTrigger(IContext<TimeEntity> context)
        {
            return context.CreateCollector(TimeMatcher.Time);
        }

        protected override bool Filter(TimeEntity entity)
        {
            return entity.hasTime;
        }

        protected override void Execute(List<TimeEntity> entities)
        {
            // Only the first collected entity is read, since the Time context holds one clock;
            // Entitas calls Execute only when something passed Filter, so index 0 exists.
            var seconds = entities[0].time.TimeSinceMatchStarted.ToString();
            foreach (var label in _labels)
            {
                label.ReplaceText(seconds);
                label.view.Value.GetComponent<TextBehaviour>().SetText(seconds);
            }
        }
    }
}
