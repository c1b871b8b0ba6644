namespace Dodge
{
    /// <summary>Visual effects of the enemies.</summary>
    public sealed class EffectsSystems : Feature
    {
        public EffectsSystems(Contexts contexts)
        {
            Add(new RotateEnemySystem(contexts));
        }
    }
}
