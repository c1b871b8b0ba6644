/*
 * A Feature that runs the survive audio assigner and then its cleanup system, in that order.
 */
using Entitas;

namespace Dodge
{
    public sealed class SurviveAudioSystems : Feature
    {   
        public SurviveAudioSystems(Contexts contexts)
        {
            Add(new SurviveAudioAssignerSystem(contexts));
            Add(new SurviveAudioCleanupSystem(contexts));
        }
    }
}
