using Entitas;

namespace Dodge
{
    /// <summary>Ends the lightning boost when its seconds run out, and lifts every enemy's paralysis.</summary>
    public sealed class PickupLightningBoostResetSystem : BoostResetSystem
    {
        private readonly IGroup<GameEntity> _paralysed;

        public PickupLightningBoostResetSystem(Contexts contexts) : base(contexts, GameMatcher.LightningBoost)
        {
            _paralysed = contexts.game.GetGroup(GameMatcher.ParalyzeMovement);
        }

        protected override void EndBoost()
        {
            foreach (var enemy in _paralysed)
            {
                enemy.isParalyzeMovement = false;
            }
        }
    }
}
