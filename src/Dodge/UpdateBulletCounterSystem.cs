/*
 * Runs once at initialization and sets the Game context's bullet counter to a full magazine from
 * GameParameters, for example 6 of 6.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Starts the match with a full magazine.</summary>
    public sealed class UpdateBulletCounterSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;

        public UpdateBulletCounterSystem(Contexts contexts)
        {
            _contexts = contexts;
        }

        public void Initialize()
        {
            var magazineSize = GameParameters.schema.Bullets.MagazineSize;
            _contexts.game.ReplaceBulletCounter(magazineSize, magazineSize);
        }
    }
}
