namespace TELTATRO.CoreKit
{
	public static class GlobalVariables
	{
		/// <summary>The running program's title, set by the host at start; null where no program runs (the forms designer).</summary>
		public static string ProgramTitle { get; set; }
	}
}
