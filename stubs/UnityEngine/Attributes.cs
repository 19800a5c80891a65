// Stand-in for Unity's script attributes and small enums (inspector hints have no effect here).
using System;

namespace UnityEngine
{
	/// <summary>Makes a private field serialized: Instantiate copies it.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}

	/// <summary>AddComponent adds the named components first when the GameObject lacks them.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}

	/// <summary>Whether SendMessage reports a message nobody received.</summary>
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	/// <summary>Thrown by the engine for misuse (a child index out of range, say).</summary>
	public class UnityException : Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}
}

namespace UnityEngine.Internal
{
	/// <summary>
	/// On a built-in component type: GetComponent adds a blank one when the GameObject has none
	/// (the scene is not written).
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = true)]
	internal sealed class BlankWhenMissingAttribute : Attribute
	{
	}
}
