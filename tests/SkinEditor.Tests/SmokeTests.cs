using Xunit;
namespace TELTATRO.Tests
{
	public class SmokeTests
	{
		[Fact]
		public void Runs() { Assert.True(System.Windows.Forms.Control.ModifierKeys >= 0); }
	}
}
