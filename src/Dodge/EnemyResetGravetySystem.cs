using Entitas;

namespace Dodge
{
    /// <summary>Enemies that hang in the air fall again once their paralysis is lifted.</summary>
    public sealed class EnemyResetGravetySystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _elevated;

        public EnemyResetGravetySystem(Contexts contexts)
        {
            _elevated = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Elevation).NoneOf(GameMatcher.ParalyzeMovement));
        }

        public void Execute()
        {
            foreach (var enemy in _elevated)
            {
                enemy.ReplaceGravity(GameParameters.schema.World.Spawns.Gravity);
                enemy.isElevation = false;
            }
        }
    }
}
