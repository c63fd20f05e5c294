// Stand-in for the Unity engine: the attributes the scripts put on their fields.
using System;

namespace UnityEngine
{
    // A private field the engine keeps (prefab files may set it; Instantiate copies it).
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
