/*
 * Start window: its button opens the tutorial and closes this form, and both windows' FormClosed
 * events go to form_closed, which ends Program's message loop once no window is open.
 */
using System;
using System.Windows.Forms;

namespace TheWriteStuff
{
	/// <summary>
	/// The main form: opens the tutorial.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button tutorial_button;

		public Form1()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tutorial_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tutorial_button
			// 
			this.tutorial_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tutorial_button.Location = new System.Drawing.Point(66, 60);
			this.tutorial_button.Name = "tutorial_button";
			this.tutorial_button.Size = new System.Drawing.Size(158, 84);
			this.tutorial_button.TabIndex = 0;
			this.tutorial_button.Text = "Tutorial";
			this.tutorial_button.UseVisualStyleBackColor = true;
			this.tutorial_button.Click += new System.EventHandler(this.tutorial_button_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(290, 204);
			this.Controls.Add(this.tutorial_button);
			this.Name = "Form1";
			this.Text = "The Write Stuff";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void tutorial_button_Click(object sender, System.EventArgs e)
		{
			tutorial form = new tutorial();
			form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_closed);
			// Showing the tutorial before closing keeps OpenForms nonzero when this form's own
			// close reaches form_closed.
			form.Show();
			this.Close();
		}

		// Ends the program when the window that closed was the last one open.
		private void form_closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (Application.OpenForms.Count == 0)
				Application.ExitThread();
		}
	}
}
