using TELTATRO.CatapultProjectKit;

namespace TELTATRO.CatapultCompilerKit
{
	public static class TargetCompiler
	{
		/// <summary>
		/// The publishing engine is not part of this program: every target type is built by the
		/// preview stand-in (stubs/PreviewCompiler.cs).
		/// </summary>
		public static ITargetCompiler CreateCompiler(CatapultTargetFile target)
		{
			return new PreviewCompiler(target);
		}
	}
}
