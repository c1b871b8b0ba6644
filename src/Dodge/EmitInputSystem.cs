/*
 * Samples Unity input once per frame onto one input entity. The boost and shoot reactive systems
 * collect its flags, and MovePlayerSystem reads its Mouse component.
 */
using Entitas;
using UnityEngine;

namespace Dodge
{
    /// <summary>Writes this frame's keys and pointer onto the one input entity.</summary>
    public sealed class EmitInputSystem : IExecuteSystem
    {
        private readonly InputEntity _input;

        public EmitInputSystem(Contexts contexts)
        {
            // Reuses the entity that already holds Mouse, or creates one when GetSingleEntity
            // finds none.
            _input = contexts.input.GetGroup(InputMatcher.Mouse).GetSingleEntity() ?? contexts.input.CreateEntity();
        }

        public void Execute()
        {
            // GetKeyDown is true only on the frame the key goes down, so each flag is added for
            // one frame and a held key fires its collector once.
            _input.isShoot = Input.GetKeyDown(KeyCode.Space);
            _input.isTriggerBulletBoost = Input.GetKeyDown(KeyCode.Alpha1);
            _input.isTriggerShieldBoost = Input.GetKeyDown(KeyCode.Alpha2);
            _input.isTriggerSpeedBoost = Input.GetKeyDown(KeyCode.Alpha3);
            // Converts the screen pointer into world space. Only its x is used for movement,
            // together with whether the left button is held.
            _input.ReplaceMouse(Camera.main.ScreenToWorldPoint(Input.mousePosition), Input.GetMouseButton(0));
        }
    }
}
