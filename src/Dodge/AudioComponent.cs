/*
 * A component in the Game context that holds one GameObject reference, Asset.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Dodge
{
    [Game]
    public class AudioComponent : IComponent
    {   
        public GameObject Asset;
    }
}
