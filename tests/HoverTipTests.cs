/*
 * Checks HoverTip through its TipForm and Visible members: text sizing, placement, a show that
 * appears on a later message-loop tick, cancelling, Delay, and hiding on a click. Tests that wait
 * pump messages with PumpUntil.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Solvinor.Presentation.Tests
{
	public class HoverTipTests
	{
		/// <summary>
		/// Handles pending window messages every 5 ms until done is true or the time runs out, then
		/// checks done once more so the last pass still counts.
		/// </summary>
		private static bool PumpUntil(Func<bool> done, int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return done();
		}

		[Fact]
		public void TextFillsTheLabelAndSizesTheForm()
		{
			HoverTip tip = new HoverTip();
			tip.Text = "Short";
			Assert.Equal("Short", tip.TipForm.TextContainer.Text);
			System.Drawing.Size small = tip.TipForm.Size;
			string text = string.Join(" ", Enumerable.Repeat("wrapping", 60));
			tip.Text = text;
			Assert.Equal(text, tip.TipForm.TextContainer.Text);
			// The long text must widen the form but stop at 420 pixels, so the rest shows up as
			// height.
			Assert.InRange(tip.TipForm.Width, small.Width + 1, 420);
			Assert.True(tip.TipForm.Height > small.Height);
		}

		[Fact]
		public void ShowTipMovesTheFormAndShowsItOnTheNextTick()
		{
			HoverTip tip = new HoverTip();
			tip.Text = "Shown";
			tip.ShowTip(30, 40);
			Assert.Equal(new System.Drawing.Point(30, 40), tip.TipForm.Location);
			Assert.False(tip.Visible);
			Assert.True(PumpUntil(() => tip.Visible, 2000));
			// Showing the tip must not make any form active.
			Assert.Null(Form.ActiveForm);
		}

		[Fact]
		public void HideTipHidesAShownTipAndCancelsAWaitingOne()
		{
			HoverTip tip = new HoverTip();
			tip.ShowTip(10, 10);
			Assert.True(PumpUntil(() => tip.Visible, 2000));
			tip.HideTip();
			Assert.False(tip.Visible);
			tip.ShowTip(10, 10);
			tip.HideTip();
			// A hide before the tick cancels the waiting show.
			Assert.False(PumpUntil(() => tip.Visible, 300));
		}

		[Fact]
		public void ALongDelayHoldsTheTipBack()
		{
			HoverTip tip = new HoverTip();
			Assert.Equal(0.8, tip.Opacity);
			tip.Delay = 600;
			Stopwatch watch = Stopwatch.StartNew();
			tip.ShowTip(10, 10);
			Assert.False(PumpUntil(() => tip.Visible, 300));
			Assert.True(PumpUntil(() => tip.Visible, 3000));
			// Allows 50 ms below the 600 ms Delay.
			Assert.True(watch.ElapsedMilliseconds >= 550);
		}

		[Fact]
		public void AClickOnTheTextHidesTheTip()
		{
			HoverTip tip = new HoverTip();
			tip.ShowTip(10, 10);
			Assert.True(PumpUntil(() => tip.Visible, 2000));
			// OnClick is protected, so reflection raises the label's Click.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(tip.TipForm.TextContainer, new object[] { EventArgs.Empty });
			Assert.False(tip.Visible);
		}
	}
}
