namespace Dodge
{
    /// <summary>Hides the Bullet pickup once collected or fallen.</summary>
    public sealed class PickupBulletResetSystem : PickupResetSystem
    {
        public PickupBulletResetSystem(Contexts contexts) : base(contexts, true)
        {
        }
    }
}
