/*
 * Shows a tooltip-style form after a short timer delay. ShowTip only records the position and sets
 * a flag, and the timer, which runs from construction until Dispose, shows the form on its next
 * tick. The form is owned by the active form, and that owner is then re-activated. Setting Text
 * also resizes the form to fit.
 */
using System;
using System.Windows.Forms;      //for Form class
using System.Drawing;            //for Point 

namespace Solvinor.Presentation
{
	public class HoverTip : IDisposable
	{
		private bool _show;
		private string _text = "";
		private HoverTipForm _form = new HoverTipForm();
		private int _delay = 10;
		/// <summary>
		/// Delay reads and writes this interval, so it bounds the lag between ShowTip and display.
		/// </summary>
		private Timer _showTimer = new Timer();
		public HoverTip()
		{
			_showTimer.Interval = _delay;
			_showTimer.Start();
			_showTimer.Tick += new EventHandler(_showTimer_Tick);
		}

		public string Text
		{
			get  { return _text; }
			set  
			{ 
				_text = value;
				_form.TextContainer.Text = _text;
				// Resizing here keeps the form sized to its current text.
				_form.ResizeForContent();
			}
		}          
		public int Delay
		{
			get  { return _showTimer.Interval; }
			set  { _showTimer.Interval = value; }
		}          

		public double Opacity
		{
			get  { return _form.Opacity; }
			set  { _form.Opacity = value; }
		}          

		public bool Visible
		{
			get  { return _form.Visible; }
		}          

		public void ShowTip(int x, int y)
		{
			_form.Location = new Point(x, y);
			// Actual showing waits for the next tick.
			_show = true;
		}
		public void HideTip()
		{
			_show = false;
			_form.Hide();
		}

		public HoverTipForm TipForm
		{
			get  { return _form; }
		}          

		/// <summary>
		/// Stops the timer and releases it and the form.
		/// </summary>
		public void Dispose()
		{
			_showTimer.Dispose();
			_form.Dispose();
		}

		private void _showTimer_Tick(object sender, EventArgs e)
		{
			 // Any exception is swallowed. If Form.ActiveForm is null, the tip still shows and
			 // Activate then throws.
			 try 
			 {
				 if (_show)
				 {
					_form.Owner = Form.ActiveForm;
                    _form.Show();
                    // Clearing the flag shows the form once per ShowTip call.
                    _show = false;
					_form.Owner.Activate();
 				
			 	}
			} 
			catch { }
		}
	}
 
}
