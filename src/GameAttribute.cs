/*
 * A context attribute named "Game". It is applied as [Game] to mark components belonging to that
 * context.
 */
using Entitas.CodeGeneration.Attributes;

public sealed class GameAttribute : ContextAttribute {

    public GameAttribute() : base("Game") {
    }
}
