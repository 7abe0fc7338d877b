// Stand-in for the Unity engine, not the engine: the built-in components that src/ uses, doing what
// the scripts ask of them in a flat world.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		float yaw;

		public Vector3 position { get; set; }

		// No script sets a parent, so local and world positions are one.
		public Vector3 localPosition { get { return position; } set { position = value; } }

		// Every turn the scripts make is about y, where Space.World and Space.Self agree.
		public Vector3 eulerAngles { get { return new Vector3(0, yaw, 0); } }

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			yaw = ((yaw + yAngle) % 360 + 360) % 360;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) {
			Rotate(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection(Vector3 direction) {
			double radians = yaw * Math.PI / 180;
			float sin = (float)Math.Sin(radians), cos = (float)Math.Cos(radians);
			return new Vector3(direction.x * cos + direction.z * sin, direction.y, direction.z * cos - direction.x * sin);
		}
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
	}

	public class MeshCollider : Collider {
	}

	public class CapsuleCollider : Collider {
	}

	// The world is a flat floor at y = 0.
	public class CharacterController : Collider {
		public CollisionFlags Move(Vector3 motion) {
			var next = transform.position + motion;
			var flags = CollisionFlags.None;
			if (next.y <= 0) {
				next.y = 0;
				flags = CollisionFlags.CollidedBelow;
			}
			transform.position = next;
			return flags;
		}

		public bool SimpleMove(Vector3 speed) {
			return Move(new Vector3(speed.x, 0, speed.z) * Time.deltaTime) == CollisionFlags.CollidedBelow;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material : Object {
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string propertyName, Vector2 offset) {
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName) {
			return offsets.GetValueOrDefault(propertyName);
		}

		public void SetTextureScale(string propertyName, Vector2 scale) {
			scales[propertyName] = scale;
		}

		public Vector2 GetTextureScale(string propertyName) {
			return scales.GetValueOrDefault(propertyName, new Vector2(1, 1));
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		// What it was asked to play and how often to stop, for the host to read.
		public readonly List<AudioClip> played = new List<AudioClip>();
		public int stops;

		public void PlayOneShot(AudioClip clip) {
			played.Add(clip);
		}

		public void Stop() {
			stops++;
		}
	}
}
