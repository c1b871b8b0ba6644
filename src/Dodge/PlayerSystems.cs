namespace Dodge
{
    /// <summary>Turns the player's keys and pointer into Input entities.</summary>
    public sealed class PlayerSystems : Feature
    {
        public PlayerSystems(Contexts contexts)
        {
            Add(new EmitInputSystem(contexts));
        }
    }
}
