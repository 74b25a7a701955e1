using System;
using System.Drawing;
using System.Threading.Tasks;
using TELTATRO.CatapultProjectKit;
using TELTATRO.CoreKit;

namespace TELTATRO.CatapultCompilerKit
{
	/// <summary>
	/// Builds a target's output and shows it. TryCompileAsync (CatapultCompilerKit.Extensions) runs
	/// Compile and turns a failure into LastExceptionString.
	/// </summary>
	public interface ITargetCompiler : IDisposable
	{
		Rectangle CurrentScreenBounds { get; set; }

		/// <summary>
		/// The skin to build with instead of the target's own.
		/// </summary>
		CatapultSkinFile PreviewSkin { get; set; }

		string LastExceptionString { get; set; }

		/// <summary>
		/// The main file of the output, once Compile has run.
		/// </summary>
		IUrl GeneratedTarget { get; }

		/// <summary>
		/// Builds the output; throws on failure.
		/// </summary>
		void Compile();

		Task ViewFinalTargetAsync(IUrl generated);
	}
}
