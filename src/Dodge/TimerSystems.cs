/*
 * A Feature that activates the timer, counts it and then shows it, in that order each frame.
 */
using Entitas;

namespace Dodge
{
    public sealed class TimerSystems : Feature
    {   
        public TimerSystems(Contexts contexts) 
        {
            Add(new ActivateTimerSystem(contexts));
            Add(new CountTimerSystem(contexts));
            Add(new ShowTimerSystem(contexts));
        }
    }
}
