// Stand-in for Unity's value types, camera, audio, sprite and attributes that the game scripts use. No
// renderer: a camera maps world x,y straight to screen pixels, and a played sound prints one line.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator ==(Rect a, Rect b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator !=(Rect a, Rect b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Rect && this == (Rect)o;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode();
		}
	}

	public class Camera : Behaviour
	{
		public Rect rect;
		public float orthographicSize;

		/// <summary>
		/// Returns the camera of the first active object tagged MainCamera even when that camera is
		/// disabled; Unity's Camera.main takes the first enabled one.
		/// </summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Debug.Log("Sound: " + gameObject.name);
		}
	}

	public class CanvasRenderer
	{
		float alpha = 1f;

		public void SetAlpha(float alpha)
		{
			this.alpha = alpha;
		}

		public float GetAlpha()
		{
			return alpha;
		}
	}

	public class Sprite : Object
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown;

		public string text
		{
			get { return shown; }
			// Setting the text also prints a line, which Unity's Text does not.
			set
			{
				shown = value;
				Debug.Log(gameObject.name + " says " + value);
			}
		}
	}

	public class Image : Component
	{
		public CanvasRenderer canvasRenderer = new CanvasRenderer();

		// No tween: the alpha is set at once.
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			canvasRenderer.SetAlpha(alpha);
		}
	}
}
