/*
 * Keeps the current member card's details in process-wide mutable static fields that any code can
 * read or overwrite, each starting empty or zero.
 */
namespace belbebex.wpos.App.Components.PosConfig
{
	public static class eFutureMember
	{
		public static string StoredCardNo = "";

		public static string CardNo = "";

		public static string MemberName = "";

		internal static string CardStatus = "";

		internal static string CardMaxDate = "";

		internal static string CardTrack = "";

		internal static float MemberValue = 0f;

		internal static string IsMember = "";

		internal static string IsAddValue = "";
	}
}
