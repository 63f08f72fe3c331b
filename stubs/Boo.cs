// Small replacement for the Boo language runtime (Boo.Lang), which no registry serves: the one
// operator that the game's scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>
		/// True when both are null, false when one is, else a.Equals(b).
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
			{
				return lhs == rhs;
			}
			return lhs.Equals(rhs);
		}
	}
}
