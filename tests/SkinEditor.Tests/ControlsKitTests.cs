/*
 * Tests three ControlsKit controls and the window placement that SkinHelpSystemFile computes from
 * anchor names. CssNumericUpDown converts CSS lengths to pixels, AnchorsControl normalises its
 * text, and the colour strip raises no ValueChanged when its colour is set in code.
 */
using System.Drawing;
using TELTATRO.ControlsKit;
using TELTATRO.CoreKit;
using TELTATRO.HelpViewerKit;
using Xunit;

namespace TELTATRO.Tests
{
	public class ControlsKitTests
	{
		[Fact]
		public void CssNumericUpDownReadsLengthsAndConvertsToPixels()
		{
			CssNumericUpDown box = new CssNumericUpDown(true) { DefaultUnit = Unit.Px };
			int changes = 0;
			box.ValueChanged += delegate { changes++; };

			box.Value = "12pt";
			Assert.Equal(16, box.PixelValue);
			box.Value = "1in";
			Assert.Equal(96, box.PixelValue);
			box.Value = "2em";
			Assert.Equal(32, box.PixelValue);
			box.Value = "400";
			Assert.Equal("400px", box.Value.ToString());
			box.Value = 30;
			Assert.Equal("30px", box.Value.ToString());
			box.Value = new Value(5, Unit.Millimeter);
			Assert.Equal(19, box.PixelValue);
			box.PixelValue = 250;
			Assert.Equal("250px", box.Value.ToString());
			// There are eight assignments but only seven changes, because "250px" equals the value
			// that PixelValue set just before and so raises no ValueChanged.
			box.Value = "250px";
			Assert.Equal(7, changes);
		}

		[Fact]
		public void AnchorsRoundTripAndPlaceTheWindow()
		{
			AnchorsControl anchors = new AnchorsControl();
			// Case and spaces are ignored and the unknown name is dropped, giving the text back as
			// Top, Left, Height.
			anchors.Value = "height, left,Top,Nonsense";
			Assert.Equal("Top,Left,Height", anchors.Value);

			Rectangle area = new Rectangle(100, 50, 1000, 800);
			Rectangle window = new Rectangle(10, 20, 300, 200);
			// The 30 and 40 are the right and bottom margins. Right,Bottom puts x at
			// 100+1000-30-300 = 770 and y at 50+800-40-200 = 610. Top with Bottom stretches the
			// height to 800-20-40 = 740. Top and Left add the window's own x and y to the area's
			// corner.
			Assert.Equal(new Rectangle(110, 70, 300, 200), SkinHelpSystemFile.AnchorWindowRectangle(area, window, 30, 40, anchors.Value));
			Assert.Equal(new Rectangle(770, 610, 300, 200), SkinHelpSystemFile.AnchorWindowRectangle(area, window, 30, 40, "Right,Bottom,Width,Height"));
			Assert.Equal(new Rectangle(110, 70, 960, 740), SkinHelpSystemFile.AnchorWindowRectangle(area, window, 30, 40, "Top,Bottom,Left,Right"));
			Assert.Equal(new Rectangle(110, 610, 300, 200), SkinHelpSystemFile.AnchorWindowRectangle(area, window, 30, 40, "Bottom"));
		}

		[Fact]
		public void SettingTheColourInCodeRaisesNoValueChanged()
		{
			ColorToolStripDropDownButtonToolStrip strip = new ColorToolStripDropDownButtonToolStrip();
			bool raised = false;
			strip.ValueChanged += delegate { raised = true; };
			strip.Color = Color.Red;
			Assert.Equal(Color.Red, strip.Value);
			Assert.False(raised);
		}
	}
}
