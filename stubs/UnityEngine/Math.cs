// Stand-in for Unity's vectors, 2D physics and camera, with only the members that the game calls.
// A screen point is the world point, and a raycast finds the box under its origin.
using System;
using System.Globalization;

namespace UnityEngine {
	
	public struct Vector2 {
		public float x;
		public float y;
		
		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
		
		public static Vector2 zero {
			get { return new Vector2(0.0f, 0.0f); }
		}
		
		public static explicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}
	}
	
	public struct Vector3 {
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 zero {
			get { return new Vector3(0.0f, 0.0f, 0.0f); }
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if(distance <= maxDistanceDelta) {
				return target;
			}
			float k = maxDistanceDelta / distance;
			return new Vector3(current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}
		
		public override string ToString() {
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}
	
	public struct Quaternion {
		public static Quaternion Euler(Vector3 euler) {
			// Ignores the angles and returns a default quaternion in this stub, unlike Unity,
			// which builds the rotation.
			return new Quaternion();
		}
	}
	
	public struct Ray2D {
		public Vector2 origin;
		public Vector2 direction;
		
		public Ray2D(Vector2 origin, Vector2 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}
	
	public struct RaycastHit2D {
		public Collider2D collider;
	}
	
	public class Collider2D : Behaviour {
	}
	
	public class BoxCollider2D : Collider2D {
		public Vector2 size;
	}
	
	public class Physics2D {
		
		// Only a zero direction is used: the hit is the box that holds the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach(GameObject go in Engine.objects) {
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				if(box != null && go.activeInHierarchy) {
					Vector3 p = go.transform.position;
					if(Math.Abs(origin.x - p.x) <= box.size.x / 2 && Math.Abs(origin.y - p.y) <= box.size.y / 2) {
						hit.collider = box;
					}
				}
			}
			return hit;
		}
	}
	
	public class Camera : Behaviour {
		public static Camera main = new Camera();
		
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			// Returns the position unchanged in this stub, while Unity maps screen pixels through
			// the camera's projection.
			return position;
		}
	}
}
