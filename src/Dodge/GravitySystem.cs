using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Moves the views of entities with gravity down by it; a negative gravity rises.</summary>
    public sealed class GravitySystem : IExecuteSystem
    {
        private readonly IGroup<GameEntity> _falling;

        public GravitySystem(Contexts contexts)
        {
            _falling = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.Gravity, GameMatcher.View));
        }

        public void Execute()
        {
            foreach (var entity in _falling)
            {
                entity.view.Value.transform.position += new Vector3(0, -entity.gravity.Value * Time.deltaTime, 0);
            }
        }
    }
}
