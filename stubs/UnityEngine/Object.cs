// Stand-in for Unity's Object: Instantiate runs a prefab's builder, a destroyed object equals null.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original)
		{
			return ((Prefab)original).build();
		}

		/// <summary>
		/// Unity delays destruction until the end of the frame; here Kill runs immediately.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if(obj != null) obj.Kill();
		}

		internal virtual void Kill()
		{
			destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : (object)a == (object)b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
