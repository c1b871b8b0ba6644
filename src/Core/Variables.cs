using UnityEngine;

namespace Core.Variables
{
    /// <summary>An int asset that screens share.</summary>
    public class IntVariable : ScriptableObject
    {
        public int Value;

        public void SetValue(int value)
        {
            Value = value;
        }
    }

    /// <summary>An int given either as a constant or through an IntVariable.</summary>
    public class IntReference
    {
        public bool UseConstant = true;
        public int ConstantValue;
        public IntVariable Variable;

        public int Value
        {
            get { return UseConstant ? ConstantValue : Variable.Value; }
        }
    }

    /// <summary>A string set on a component, usable as a string.</summary>
    public class StringReference
    {
        public string Value;

        public static implicit operator string(StringReference reference)
        {
            return reference.Value;
        }
    }
}
