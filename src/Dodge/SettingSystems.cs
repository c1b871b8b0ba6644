/*
 * A Feature that runs the first-time training setup and then the user preferences system.
 */
using Entitas;

namespace Dodge
{
    public sealed class SettingSystems : Feature
    {   
        public SettingSystems(Contexts contexts)
        {
            Add(new SetTrainingFirstTimeSystem(contexts));
            Add(new SetUserPreferencesSystem(contexts));
        }
    }
}
