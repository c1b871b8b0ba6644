/*
 * A Feature that runs three destroy systems in the order added: destroy background on new music,
 * then defense impact destroy, then GameObject destroy.
 */
using Entitas;
using Entitas.Unity;

namespace Dodge
{
    public sealed class DestroySystems : Feature
    {   
        public DestroySystems(Contexts contexts)
        {
            Add(new DestroyBackgroundOnNewMusicSystem(contexts));
            Add(new DefenseImpactDestroySystem(contexts));
            Add(new DestroyGameObjectSystem(contexts));
        }
    }
}
