/*
 * A Feature that wraps the single gravity system.
 */
using Entitas;

namespace Dodge
{
    public sealed class GravitySystems : Feature
    {   
        public GravitySystems(Contexts contexts)
        {
            Add(new GravitySystem(contexts));
        }
    }
}
