/*
 * When shield boost entities appear, plays a particle effect parented to the player's view, so the
 * effect follows the player.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>A shield boost plays a particle effect on the player.</summary>
    public sealed class CreateParticleSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _game;

        public CreateParticleSystem(Contexts contexts) : base(contexts.game)
        {
            _game = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ShieldBoost);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasShieldBoost;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // Creates one effect per batch, however many shield boost entities arrived together.
            // It needs a player entity with a view.
            var effect = new GameObject("ShieldParticles");
            effect.AddComponent<ParticleSystem>().Play();
            effect.transform.SetParent(_game.playerEntity.view.Value.transform);
        }
    }
}
