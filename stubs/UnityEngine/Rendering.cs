// Stand-in for Unity's rendering types: renderers, materials, shaders, textures, sprites, cameras and text meshes keep what is set on them; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A shader, known by name; also the global shader values and keywords.
	/// </summary>
	public sealed class Shader : Object
	{
		private static readonly Dictionary<string, int> _propertyIds = new Dictionary<string, int>();
		private static readonly Dictionary<string, Shader> _shaders = new Dictionary<string, Shader>();
		private static readonly Dictionary<int, object> _globals = new Dictionary<int, object>();
		private static readonly HashSet<string> _globalKeywords = new HashSet<string>();

		private Shader(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// The shader of that name (one object per name).
		/// </summary>
		public static Shader Find(string name)
		{
			Shader shader;
			if (!_shaders.TryGetValue(name, out shader) || shader == null)
			{
				shader = new Shader(name);
				_shaders[name] = shader;
			}
			return shader;
		}

		/// <summary>
		/// A number standing for a property name, the same for the same name.
		/// </summary>
		public static int PropertyToID(string name)
		{
			int id;
			if (!_propertyIds.TryGetValue(name, out id))
			{
				id = _propertyIds.Count + 1;
				_propertyIds[name] = id;
			}
			return id;
		}

		public static void SetGlobalMatrix(string name, Matrix4x4 value)
		{
			_globals[PropertyToID(name)] = value;
		}

		public static void EnableKeyword(string keyword)
		{
			_globalKeywords.Add(keyword);
		}

		public static void DisableKeyword(string keyword)
		{
			_globalKeywords.Remove(keyword);
		}

		internal static void EngineReset()
		{
			_shaders.Clear();
			_globals.Clear();
			_globalKeywords.Clear();
		}
	}

	/// <summary>
	/// A material: a shader and the values set on it by property (name or id) and keyword.
	/// </summary>
	public class Material : Object
	{
		private static readonly int _mainTexId = Shader.PropertyToID("_MainTex");

		private Shader _shader;
		private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
		private readonly Dictionary<int, Vector2> _textureOffsets = new Dictionary<int, Vector2>();

		/// <summary>
		/// A blank material (Resources' placeholder for missing art).
		/// </summary>
		internal Material() : this(Shader.Find("Standard"))
		{
		}

		public Material(Shader shader)
		{
			_shader = shader;
		}

		/// <summary>
		/// A copy of the material, values included.
		/// </summary>
		public Material(Material source)
		{
			name = source.name;
			_shader = source._shader;
			_values = new Dictionary<int, object>(source._values);
			_textureOffsets = new Dictionary<int, Vector2>(source._textureOffsets);
		}

		/// <summary>
		/// The "_MainTex" property.
		/// </summary>
		public Texture mainTexture
		{
			get
			{
				object value;
				return _values.TryGetValue(_mainTexId, out value) ? value as Texture : null;
			}
			set { _values[_mainTexId] = value; }
		}

		public void SetFloat(int nameID, float value)
		{
			_values[nameID] = value;
		}

		/// <summary>
		/// Ints are kept as floats, as Unity's shaders hold them.
		/// </summary>
		public void SetInt(int nameID, int value)
		{
			SetFloat(nameID, value);
		}

		public void SetColor(int nameID, Color value)
		{
			_values[nameID] = (Vector4)value;
		}

		public void SetVector(int nameID, Vector4 value)
		{
			_values[nameID] = value;
		}

		public Vector4 GetVector(int nameID)
		{
			object value;
			return _values.TryGetValue(nameID, out value) && value is Vector4 v ? v : Vector4.zero;
		}

		public void SetTextureOffset(string name, Vector2 value)
		{
			_textureOffsets[Shader.PropertyToID(name)] = value;
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 value;
			return _textureOffsets.TryGetValue(Shader.PropertyToID(name), out value) ? value : Vector2.zero;
		}
	}

	/// <summary>
	/// Base of the textures: a size.
	/// </summary>
	public class Texture : Object
	{
		internal int _width;
		internal int _height;

		public int width
		{
			get { return _width; }
		}

		public int height
		{
			get { return _height; }
		}
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// A blank texture (Resources' placeholder for missing art).
		/// </summary>
		internal Texture2D()
		{
		}

		public Texture2D(int width, int height)
		{
			_width = width;
			_height = height;
		}
	}

	/// <summary>
	/// A part of a texture, as UI images show.
	/// </summary>
	public sealed class Sprite : Object
	{
		/// <summary>
		/// A blank sprite (Resources' placeholder for missing art).
		/// </summary>
		internal Sprite()
		{
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite sprite = new Sprite();
			if (texture != null)
			{
				sprite.name = texture.name;
			}
			return sprite;
		}
	}

	/// <summary>
	/// Base of the renderers: whether it draws, and its materials. A renderer the scene gave no
	/// material has a blank one, as for other missing art.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Renderer : SwitchableComponent
	{
		private Material[] _sharedMaterials;
		/// <summary>The renderer whose array _sharedMaterials is (a copy made by Instantiate gets its own).</summary>
		[NonSerialized]
		private Renderer _arrayOwner;
		/// <summary>The renderer for which the first material is its own copy (see material).</summary>
		[NonSerialized]
		private Renderer _instanceOwner;

		/// <summary>
		/// The first material, shared with whatever else uses it.
		/// </summary>
		public Material sharedMaterial
		{
			get { return SharedMaterials[0]; }
			set
			{
				SharedMaterials[0] = value;
				_instanceOwner = null;
			}
		}

		/// <summary>
		/// The first material as this renderer's own copy: the first read copies the shared one (as
		/// Unity does); setting puts the material in place as it is.
		/// </summary>
		public Material material
		{
			get
			{
				Material[] materials = SharedMaterials;
				if (!ReferenceEquals(_instanceOwner, this) && materials[0] != null)
				{
					materials[0] = new Material(materials[0]);
					_instanceOwner = this;
				}
				return materials[0];
			}
			set
			{
				SharedMaterials[0] = value;
				_instanceOwner = this;
			}
		}

		private Material[] SharedMaterials
		{
			get
			{
				if (_sharedMaterials == null)
				{
					_sharedMaterials = new Material[] { new Material(Shader.Find("Standard")) };
					_arrayOwner = this;
				}
				else if (!ReferenceEquals(_arrayOwner, this))
				{
					_sharedMaterials = (Material[])_sharedMaterials.Clone();
					_arrayOwner = this;
				}
				return _sharedMaterials;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	/// <summary>
	/// A camera's settings. Camera.main is the first enabled, active camera tagged "MainCamera".
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class Camera : Behaviour
	{
		private static readonly List<Camera> _cameras = new List<Camera>();

		private float _fieldOfView = 60f;
		private float _nearClipPlane = 0.3f;
		private float _farClipPlane = 1000f;
		private Color _backgroundColor = new Color(0.19215687f, 0.3019608f, 0.4745098f, 0f);

		public static Camera main
		{
			get
			{
				foreach (Camera camera in _cameras)
				{
					if (camera != null && camera.isActiveAndEnabled && camera.CompareTag("MainCamera"))
					{
						return camera;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Vertical field of view in degrees.
		/// </summary>
		public float fieldOfView
		{
			get { return _fieldOfView; }
			set { _fieldOfView = value; }
		}

		public float farClipPlane
		{
			get { return _farClipPlane; }
			set { _farClipPlane = value; }
		}

		public Color backgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; }
		}

		/// <summary>
		/// The perspective projection of the camera's settings on the screen's aspect.
		/// </summary>
		public Matrix4x4 projectionMatrix
		{
			get { return Matrix4x4.Perspective(_fieldOfView, (float)Screen.width / Screen.height, _nearClipPlane, _farClipPlane); }
		}

		internal override void EngineAwake()
		{
			_cameras.Add(this);
		}

		internal override void EngineDestroy()
		{
			_cameras.Remove(this);
		}

		internal static void EngineReset()
		{
			_cameras.Clear();
		}
	}

	/// <summary>
	/// Text drawn in the world.
	/// </summary>
	[UnityEngine.Internal.BlankWhenMissing]
	public class TextMesh : Component
	{
		private string _text = "";

		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
	}
}
