using Entitas;

namespace Dodge
{
    /// <summary>Hidden pickups get their health back, without an event, so they can drop again.</summary>
    public sealed class RestoreMaxPickupStatusSystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _pickups;

        public RestoreMaxPickupStatusSystem(Contexts contexts)
        {
            _pickups = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Pickup, GameMatcher.View, GameMatcher.Health));
        }

        public void Execute()
        {
            foreach (var pickup in _pickups)
            {
                if (!pickup.view.Value.activeSelf)
                {
                    pickup.health.Value = 1;
                }
            }
        }
    }
}
