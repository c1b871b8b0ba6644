/*
 * A Feature that sets the player's survive state and then updates the survive max score.
 */
using Entitas;

namespace Dodge
{
    public sealed class SurviveSystems : Feature
    {   
        public SurviveSystems(Contexts contexts)
        {
            Add(new SetPlayerSurviveStateSystem(contexts));
            Add(new SetSurviveMaxScoreSystem(contexts));
        }
    }
}
