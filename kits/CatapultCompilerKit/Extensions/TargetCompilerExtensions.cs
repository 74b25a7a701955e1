using System;
using System.Threading.Tasks;

namespace TELTATRO.CatapultCompilerKit.Extensions
{
	public static class TargetCompilerExtensions
	{
		/// <summary>
		/// Runs the build; false when it threw, with the message in LastExceptionString.
		/// </summary>
		public static Task<bool> TryCompileAsync(this ITargetCompiler compiler)
		{
			try
			{
				compiler.Compile();
				return Task.FromResult(true);
			}
			catch (Exception e)
			{
				compiler.LastExceptionString = e.Message;
				return Task.FromResult(false);
			}
		}
	}
}
