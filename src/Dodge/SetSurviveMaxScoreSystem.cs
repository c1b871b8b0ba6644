/*
 * On player death, marked by BoostState removal, stores in PlayerPrefs the larger of the saved
 * "MaxScore" and the current match's TimeSinceMatchStarted. Saved 42 and survived 37 keeps 42;
 * survived 50 stores 50.
 */
using System;
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>When the player dies the "MaxScore" preference keeps the higher of itself and the time survived.</summary>
    public sealed class SetSurviveMaxScoreSystem : ReactiveSystem<GameEntity>
    {
        private readonly TimeContext _time;

        public SetSurviveMaxScoreSystem(Contexts contexts) : base(contexts.game)
        {
            _time = contexts.time;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoostState.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Same death filter as the other BoostState-removal systems: a player, still without
            // BoostState at execution time.
            return entity.isPlayer && !entity.hasBoostState;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // GetInt returns 0 when the key is missing, so the first death always stores the
            // survival time.
            PlayerPrefs.SetInt("MaxScore", Math.Max(PlayerPrefs.GetInt("MaxScore"), _time.time.TimeSinceMatchStarted));
        }
    }
}
