/*
 * A Feature that wraps the single exit-on-Escape system.
 */
using Entitas;

namespace Dodge
{
    public sealed class ExitSystems : Feature
    {   
        public ExitSystems(Contexts contexts)
        {
            Add(new ExitSystem(contexts));
        }
    }
}
