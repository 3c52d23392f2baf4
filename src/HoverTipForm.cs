using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvinor.Presentation
{
	public class HoverTipForm : System.Windows.Forms.Form
	{
		private const int MAXWIDTH = 400;
		private const int HEIGHTBUFFER = 2;
		private const int WIDTHBUFFER = 20;
		private Label TipTextContainer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HoverTipForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public Label TextContainer
		{
			get { return TipTextContainer; }
		}
		/// <summary>
		/// This method adjusts the size of the container and the form based on the text and the width.
		/// </summary>
		public void ResizeForContent()
		{
			// MeasureString wraps the text at MAXWIDTH pixels and the buffers are added
			// afterwards, so the form can be up to 420 wide. A measure of 123.7 x 13.2 gives 143 x
			// 15, with fractions truncated.
			Graphics g = this.CreateGraphics();
			SizeF s;
			s = g.MeasureString(TipTextContainer.Text, TipTextContainer.Font, MAXWIDTH, StringFormat.GenericDefault);
			
			Size = new Size((int)s.Width + WIDTHBUFFER, (int)s.Height + HEIGHTBUFFER);
			
			g.Dispose();
			g = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.TipTextContainer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TipTextContainer
            // 
            this.TipTextContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TipTextContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TipTextContainer.ForeColor = System.Drawing.SystemColors.InfoText;
            this.TipTextContainer.Location = new System.Drawing.Point(0, 0);
            this.TipTextContainer.Name = "TipTextContainer";
            this.TipTextContainer.Size = new System.Drawing.Size(224, 64);
            this.TipTextContainer.TabIndex = 0;
            this.TipTextContainer.Click += new System.EventHandler(this.OnClick);
            // 
            // HoverTipForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(224, 64);
            this.Controls.Add(this.TipTextContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HoverTipForm";
            this.Opacity = 0.8D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "HoverTipForm";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Hides only the form; HoverTip.Visible then reports false because it reads the form
		/// directly.
		/// </summary>
		private void OnClick(object sender, EventArgs e)
		{
			this.Hide();
		}


	}
}
