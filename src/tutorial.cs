/*
 * Runs a handwriting tutorial in which the learner copies the letter shown in current_letter into
 * two ink panels, one for lower case and one for upper case. Three start buttons lead to free
 * letter practice, a practice alphabet test and a real alphabet test. All three modes share
 * current_num (an index from 0 to 25 into labels), the done flags d1 and d2, and the test and
 * locked flags. In practice mode the redo and next buttons step through the letters and swap the
 * demo images. In test mode a letter advances only once both DONE buttons are pressed, and at Z
 * test_complete restores the start options. The real test sets locked, which blocks every start
 * button until test_complete clears it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;



// font for big letters -- Book Antiqua

namespace TheWriteStuff
{
	public class tutorial : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button exit_button;
		private System.Windows.Forms.Button tutorial_start;
		private System.Windows.Forms.PictureBox tutorial_home;

		// for labels of letters to practice
		private char[] labels = new Char[]{'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z'};
		private System.Windows.Forms.Label current_letter;
		private System.Windows.Forms.Button redo;
		private System.Windows.Forms.Button next;
		private System.Windows.Forms.Panel lower_case_block;
		private System.Windows.Forms.Panel upper_case_block;
		private System.Windows.Forms.Button clear1;
		private System.Windows.Forms.Button clear2;
		private System.Windows.Forms.Button done1;
		private System.Windows.Forms.Button done2;
		private System.Windows.Forms.Label lower_case_label;
		private System.Windows.Forms.Label upper_case_label;
		private System.Windows.Forms.Label title;
		private System.Windows.Forms.Button practice_test_button;
		private System.Windows.Forms.Button real_test_button;
		private System.Windows.Forms.Label practice_letters;
		private System.Windows.Forms.Label practice_alphabet;
		private System.Windows.Forms.Label alphabet_test;
		private System.Windows.Forms.CheckBox lowercase_only;
		private System.Windows.Forms.CheckBox uppercase_only;
		private System.Windows.Forms.Label total_score;
		private System.Windows.Forms.Label points_earned;
		private System.Windows.Forms.Label prev_score;
		private System.Windows.Forms.PictureBox letterDemo1;
		private System.Windows.Forms.PictureBox letterDemo2;

		// current letter to be drawn
		private int current_num;

		// input ink collectors
		private Microsoft.Ink.InkCollector lower_panel;
		private Microsoft.Ink.InkCollector upper_panel;

		// indicates state of test
		private bool locked;
		/// <summary>
		/// test is true during either alphabet test; it keeps the checkbox handlers from re-showing
		/// the demo images.
		/// </summary>
		private bool test;
		/// <summary>
		/// d1 and d2 record that the lower or upper panel's DONE button was pressed for the current
		/// letter; both are reset on every letter change and whenever a test is set up.
		/// </summary>
		private bool d1;
		private bool d2;
		private bool lowercase;
		private bool uppercase;

		/// <summary>
		/// Used only by done1_Click, which writes the returned score to the console.
		/// </summary>
		private CompareLetters comp;

		private System.ComponentModel.IContainer components = null;

		public tutorial()
		{
			InitializeComponent();

			// create new compare letter object
			comp = new CompareLetters();


			// initialize both ink panels
			lower_panel = new Microsoft.Ink.InkCollector(lower_case_block);
			// InkOnly makes the collector record strokes without recognizing gestures.
			lower_panel.CollectionMode = Microsoft.Ink.CollectionMode.InkOnly;
			lower_panel.Stroke += new Microsoft.Ink.InkCollectorStrokeEventHandler(letter_Stroke);
			lower_panel.Enabled = true;
			// The same array is assigned to both collectors, so each one records x, y and pen
			// pressure in every packet.
			Guid[] packet_description = new Guid[3];
			packet_description[0] = Microsoft.Ink.PacketProperty.X;
			packet_description[1] = Microsoft.Ink.PacketProperty.Y;
			packet_description[2] = Microsoft.Ink.PacketProperty.NormalPressure;
			// set up packet data
			lower_panel.DesiredPacketDescription = packet_description;


			upper_panel = new Microsoft.Ink.InkCollector(upper_case_block);
			upper_panel.CollectionMode = Microsoft.Ink.CollectionMode.InkOnly;
			upper_panel.Stroke += new Microsoft.Ink.InkCollectorStrokeEventHandler(letter_Stroke);
			upper_panel.Enabled = true;
			// set up packet data
			upper_panel.DesiredPacketDescription = packet_description;
			
			
			// Index 0 makes the label start on A.
			current_num = 0;
			d1 = false;
			d2 = false;
			locked = false;
			test = false;
			lowercase = false;
			uppercase = false;
			
			current_letter.Text = labels[current_num].ToString();
			
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The ink collectors are released only on explicit disposal, alongside the designer
			// components.
			if( disposing )
			{
				// Releases both ink collectors made in the constructor.
				lower_panel.Dispose();
				upper_panel.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tutorial));
			this.exit_button = new System.Windows.Forms.Button();
			this.tutorial_start = new System.Windows.Forms.Button();
			this.tutorial_home = new System.Windows.Forms.PictureBox();
			this.current_letter = new System.Windows.Forms.Label();
			this.redo = new System.Windows.Forms.Button();
			this.next = new System.Windows.Forms.Button();
			this.lower_case_block = new System.Windows.Forms.Panel();
			this.upper_case_block = new System.Windows.Forms.Panel();
			this.clear1 = new System.Windows.Forms.Button();
			this.clear2 = new System.Windows.Forms.Button();
			this.done1 = new System.Windows.Forms.Button();
			this.done2 = new System.Windows.Forms.Button();
			this.lower_case_label = new System.Windows.Forms.Label();
			this.upper_case_label = new System.Windows.Forms.Label();
			this.title = new System.Windows.Forms.Label();
			this.practice_test_button = new System.Windows.Forms.Button();
			this.real_test_button = new System.Windows.Forms.Button();
			this.practice_letters = new System.Windows.Forms.Label();
			this.practice_alphabet = new System.Windows.Forms.Label();
			this.alphabet_test = new System.Windows.Forms.Label();
			this.lowercase_only = new System.Windows.Forms.CheckBox();
			this.uppercase_only = new System.Windows.Forms.CheckBox();
			this.total_score = new System.Windows.Forms.Label();
			this.points_earned = new System.Windows.Forms.Label();
			this.prev_score = new System.Windows.Forms.Label();
			this.letterDemo1 = new System.Windows.Forms.PictureBox();
			this.letterDemo2 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.tutorial_home)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.letterDemo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.letterDemo2)).BeginInit();
			this.SuspendLayout();
			// 
			// exit_button
			// 
			this.exit_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.exit_button.Location = new System.Drawing.Point(758, 544);
			this.exit_button.Name = "exit_button";
			this.exit_button.Size = new System.Drawing.Size(158, 84);
			this.exit_button.TabIndex = 0;
			this.exit_button.Text = "Exit Tutorial";
			this.exit_button.UseVisualStyleBackColor = true;
			this.exit_button.Click += new System.EventHandler(this.exit_button_Click);
			// 
			// tutorial_start
			// 
			this.tutorial_start.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tutorial_start.Location = new System.Drawing.Point(783, 43);
			this.tutorial_start.Name = "tutorial_start";
			this.tutorial_start.Size = new System.Drawing.Size(105, 38);
			this.tutorial_start.TabIndex = 2;
			this.tutorial_start.Text = "Start";
			this.tutorial_start.UseVisualStyleBackColor = true;
			this.tutorial_start.Click += new System.EventHandler(this.tutorial_start_Click);
			// 
			// tutorial_home
			// 
			this.tutorial_home.Image = ((System.Drawing.Image)(resources.GetObject("tutorial_home.Image")));
			this.tutorial_home.Location = new System.Drawing.Point(0, 0);
			this.tutorial_home.Name = "tutorial_home";
			this.tutorial_home.Size = new System.Drawing.Size(727, 537);
			this.tutorial_home.TabIndex = 3;
			this.tutorial_home.TabStop = false;
			// 
			// current_letter
			// 
			this.current_letter.AutoSize = true;
			this.current_letter.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.current_letter.Font = new System.Drawing.Font("Book Antiqua", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.current_letter.Location = new System.Drawing.Point(304, 18);
			this.current_letter.Name = "current_letter";
			this.current_letter.Size = new System.Drawing.Size(125, 117);
			this.current_letter.TabIndex = 13;
			this.current_letter.Text = "A";
			this.current_letter.Visible = false;
			// 
			// redo
			// 
			this.redo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.redo.Location = new System.Drawing.Point(35, 554);
			this.redo.Name = "redo";
			this.redo.Size = new System.Drawing.Size(152, 53);
			this.redo.TabIndex = 14;
			this.redo.Text = "Redo Last Letter";
			this.redo.UseVisualStyleBackColor = true;
			this.redo.Visible = false;
			this.redo.Click += new System.EventHandler(this.redo_Click);
			// 
			// next
			// 
			this.next.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.next.Location = new System.Drawing.Point(540, 554);
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(152, 53);
			this.next.TabIndex = 15;
			this.next.Text = "Go To Next Letter";
			this.next.UseVisualStyleBackColor = true;
			this.next.Visible = false;
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// lower_case_block
			// 
			this.lower_case_block.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lower_case_block.BackgroundImage")));
			this.lower_case_block.Location = new System.Drawing.Point(63, 307);
			this.lower_case_block.Name = "lower_case_block";
			this.lower_case_block.Size = new System.Drawing.Size(226, 144);
			this.lower_case_block.TabIndex = 16;
			this.lower_case_block.Visible = false;
			// 
			// upper_case_block
			// 
			this.upper_case_block.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("upper_case_block.BackgroundImage")));
			this.upper_case_block.Location = new System.Drawing.Point(438, 307);
			this.upper_case_block.Name = "upper_case_block";
			this.upper_case_block.Size = new System.Drawing.Size(226, 144);
			this.upper_case_block.TabIndex = 17;
			this.upper_case_block.Visible = false;
			// 
			// clear1
			// 
			this.clear1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clear1.Location = new System.Drawing.Point(63, 452);
			this.clear1.Name = "clear1";
			this.clear1.Size = new System.Drawing.Size(91, 27);
			this.clear1.TabIndex = 0;
			this.clear1.Text = "CLEAR";
			this.clear1.UseVisualStyleBackColor = true;
			this.clear1.Visible = false;
			this.clear1.Click += new System.EventHandler(this.clear1_Click);
			// 
			// clear2
			// 
			this.clear2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.clear2.Location = new System.Drawing.Point(438, 452);
			this.clear2.Name = "clear2";
			this.clear2.Size = new System.Drawing.Size(91, 27);
			this.clear2.TabIndex = 18;
			this.clear2.Text = "CLEAR";
			this.clear2.UseVisualStyleBackColor = true;
			this.clear2.Visible = false;
			this.clear2.Click += new System.EventHandler(this.clear2_Click);
			// 
			// done1
			// 
			this.done1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.done1.Location = new System.Drawing.Point(198, 452);
			this.done1.Name = "done1";
			this.done1.Size = new System.Drawing.Size(91, 27);
			this.done1.TabIndex = 19;
			this.done1.Text = "DONE";
			this.done1.UseVisualStyleBackColor = true;
			this.done1.Visible = false;
			this.done1.Click += new System.EventHandler(this.done1_Click);
			// 
			// done2
			// 
			this.done2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.done2.Location = new System.Drawing.Point(573, 452);
			this.done2.Name = "done2";
			this.done2.Size = new System.Drawing.Size(91, 27);
			this.done2.TabIndex = 20;
			this.done2.Text = "DONE";
			this.done2.UseVisualStyleBackColor = true;
			this.done2.Visible = false;
			this.done2.Click += new System.EventHandler(this.done2_Click);
			// 
			// lower_case_label
			// 
			this.lower_case_label.AutoSize = true;
			this.lower_case_label.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lower_case_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lower_case_label.Location = new System.Drawing.Point(110, 263);
			this.lower_case_label.Name = "lower_case_label";
			this.lower_case_label.Size = new System.Drawing.Size(126, 25);
			this.lower_case_label.TabIndex = 21;
			this.lower_case_label.Text = "Lower Case";
			this.lower_case_label.Visible = false;
			// 
			// upper_case_label
			// 
			this.upper_case_label.AutoSize = true;
			this.upper_case_label.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.upper_case_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.upper_case_label.Location = new System.Drawing.Point(488, 263);
			this.upper_case_label.Name = "upper_case_label";
			this.upper_case_label.Size = new System.Drawing.Size(126, 25);
			this.upper_case_label.TabIndex = 22;
			this.upper_case_label.Text = "Upper Case";
			this.upper_case_label.Visible = false;
			// 
			// title
			// 
			this.title.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.title.AutoSize = true;
			this.title.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.title.Location = new System.Drawing.Point(12, 9);
			this.title.Name = "title";
			this.title.Size = new System.Drawing.Size(188, 31);
			this.title.TabIndex = 23;
			this.title.Text = "Displacer Text";
			this.title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.title.Visible = false;
			// 
			// practice_test_button
			// 
			this.practice_test_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.practice_test_button.Location = new System.Drawing.Point(783, 227);
			this.practice_test_button.Name = "practice_test_button";
			this.practice_test_button.Size = new System.Drawing.Size(105, 38);
			this.practice_test_button.TabIndex = 25;
			this.practice_test_button.Text = "Start";
			this.practice_test_button.UseVisualStyleBackColor = true;
			this.practice_test_button.Click += new System.EventHandler(this.practice_test_button_Click);
			// 
			// real_test_button
			// 
			this.real_test_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.real_test_button.Location = new System.Drawing.Point(783, 334);
			this.real_test_button.Name = "real_test_button";
			this.real_test_button.Size = new System.Drawing.Size(105, 38);
			this.real_test_button.TabIndex = 27;
			this.real_test_button.Text = "Start";
			this.real_test_button.UseVisualStyleBackColor = true;
			this.real_test_button.Click += new System.EventHandler(this.real_test_button_Click);
			// 
			// practice_letters
			// 
			this.practice_letters.AutoSize = true;
			this.practice_letters.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.practice_letters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.practice_letters.Location = new System.Drawing.Point(756, 15);
			this.practice_letters.Name = "practice_letters";
			this.practice_letters.Size = new System.Drawing.Size(162, 25);
			this.practice_letters.TabIndex = 28;
			this.practice_letters.Text = "Practice Letters";
			// 
			// practice_alphabet
			// 
			this.practice_alphabet.AutoSize = true;
			this.practice_alphabet.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.practice_alphabet.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.practice_alphabet.Location = new System.Drawing.Point(746, 197);
			this.practice_alphabet.Name = "practice_alphabet";
			this.practice_alphabet.Size = new System.Drawing.Size(181, 25);
			this.practice_alphabet.TabIndex = 29;
			this.practice_alphabet.Text = "Practice Alphabet";
			// 
			// alphabet_test
			// 
			this.alphabet_test.AutoSize = true;
			this.alphabet_test.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.alphabet_test.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alphabet_test.Location = new System.Drawing.Point(764, 306);
			this.alphabet_test.Name = "alphabet_test";
			this.alphabet_test.Size = new System.Drawing.Size(145, 25);
			this.alphabet_test.TabIndex = 30;
			this.alphabet_test.Text = "Alphabet Test";
			// 
			// lowercase_only
			// 
			this.lowercase_only.AutoSize = true;
			this.lowercase_only.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lowercase_only.Location = new System.Drawing.Point(770, 456);
			this.lowercase_only.Name = "lowercase_only";
			this.lowercase_only.Size = new System.Drawing.Size(134, 22);
			this.lowercase_only.TabIndex = 31;
			this.lowercase_only.Text = "Lowercase Only";
			this.lowercase_only.UseVisualStyleBackColor = true;
			this.lowercase_only.CheckedChanged += new System.EventHandler(this.lowercase_only_CheckedChanged);
			// 
			// uppercase_only
			// 
			this.uppercase_only.AutoSize = true;
			this.uppercase_only.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.uppercase_only.Location = new System.Drawing.Point(770, 487);
			this.uppercase_only.Name = "uppercase_only";
			this.uppercase_only.Size = new System.Drawing.Size(133, 22);
			this.uppercase_only.TabIndex = 32;
			this.uppercase_only.Text = "Uppercase Only";
			this.uppercase_only.UseVisualStyleBackColor = true;
			this.uppercase_only.CheckedChanged += new System.EventHandler(this.uppercase_only_CheckedChanged);
			// 
			// total_score
			// 
			this.total_score.AutoSize = true;
			this.total_score.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.total_score.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.total_score.Location = new System.Drawing.Point(307, 554);
			this.total_score.Name = "total_score";
			this.total_score.Size = new System.Drawing.Size(122, 25);
			this.total_score.TabIndex = 33;
			this.total_score.Text = "Total Score";
			this.total_score.Visible = false;
			// 
			// points_earned
			// 
			this.points_earned.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.points_earned.AutoSize = true;
			this.points_earned.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.points_earned.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.points_earned.Location = new System.Drawing.Point(338, 582);
			this.points_earned.Name = "points_earned";
			this.points_earned.Size = new System.Drawing.Size(54, 25);
			this.points_earned.TabIndex = 34;
			this.points_earned.Text = "0 / 0";
			this.points_earned.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.points_earned.Visible = false;
			// 
			// prev_score
			// 
			this.prev_score.AutoSize = true;
			this.prev_score.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.prev_score.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.prev_score.Location = new System.Drawing.Point(64, 611);
			this.prev_score.Name = "prev_score";
			this.prev_score.Size = new System.Drawing.Size(88, 16);
			this.prev_score.TabIndex = 35;
			this.prev_score.Text = "Score Was: 0";
			this.prev_score.Visible = false;
			// 
			// letterDemo1
			// 
			this.letterDemo1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.letterDemo1.Location = new System.Drawing.Point(131, 154);
			this.letterDemo1.Name = "letterDemo1";
			this.letterDemo1.Size = new System.Drawing.Size(86, 95);
			this.letterDemo1.TabIndex = 36;
			this.letterDemo1.TabStop = false;
			this.letterDemo1.Visible = false;
			// 
			// letterDemo2
			// 
			this.letterDemo2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.letterDemo2.Location = new System.Drawing.Point(509, 154);
			this.letterDemo2.Name = "letterDemo2";
			this.letterDemo2.Size = new System.Drawing.Size(86, 95);
			this.letterDemo2.TabIndex = 37;
			this.letterDemo2.TabStop = false;
			this.letterDemo2.Visible = false;
			// 
			// tutorial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(942, 641);
			this.Controls.Add(this.letterDemo2);
			this.Controls.Add(this.letterDemo1);
			this.Controls.Add(this.prev_score);
			this.Controls.Add(this.points_earned);
			this.Controls.Add(this.total_score);
			this.Controls.Add(this.uppercase_only);
			this.Controls.Add(this.lowercase_only);
			this.Controls.Add(this.alphabet_test);
			this.Controls.Add(this.practice_alphabet);
			this.Controls.Add(this.practice_letters);
			this.Controls.Add(this.real_test_button);
			this.Controls.Add(this.practice_test_button);
			this.Controls.Add(this.title);
			this.Controls.Add(this.upper_case_label);
			this.Controls.Add(this.lower_case_label);
			this.Controls.Add(this.done2);
			this.Controls.Add(this.done1);
			this.Controls.Add(this.clear2);
			this.Controls.Add(this.clear1);
			this.Controls.Add(this.upper_case_block);
			this.Controls.Add(this.lower_case_block);
			this.Controls.Add(this.next);
			this.Controls.Add(this.redo);
			this.Controls.Add(this.current_letter);
			this.Controls.Add(this.tutorial_home);
			this.Controls.Add(this.tutorial_start);
			this.Controls.Add(this.exit_button);
			this.Name = "tutorial";
			this.Text = "tutorial";
			((System.ComponentModel.ISupportInitialize)(this.tutorial_home)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.letterDemo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.letterDemo2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void letter_Stroke(object sender, Microsoft.Ink.InkCollectorStrokeEventArgs e)
		{
		}

		private void exit_button_Click(object sender, System.EventArgs e)
		{
			Form1 form = new Form1();
			form.Show();
			this.Close();
		}

		/// <summary>
		/// Starts free practice at A and is ignored while the real test holds locked. Setting test
		/// to false means DONE presses never advance the letter here. The A demos are loaded
		/// directly because change_demos only runs on later moves.
		/// </summary>
		private void tutorial_start_Click(object sender, System.EventArgs e)
		{
			if(locked)
				return;

			/* hide homescreen, show letters & clear ink
			 * 
			 */
			tutorial_home.Hide();
			clear_writing();

			// set title
			title.Text = "Practice letters";
			title.Show();

			// display letter demos and set them
			letterDemo1.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/letters/lettera.jpg");
			letterDemo1.Show();
			letterDemo2.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/letters/letterAc.jpg");
			letterDemo2.Show();

			// clear values
			current_num = 0;
			test = false;
			current_letter.Text = labels[current_num].ToString();
			prev_score.Hide();
			
			// display relevant stuff
			redo.Show();
			next.Show();
			current_letter.Show();
			show_writing_area();

		}

		/// <summary>
		/// Steps back one letter. At A the bounds check in advance_n_letters undoes the step, so
		/// the index stays at 0.
		/// </summary>
		private void redo_Click(object sender, System.EventArgs e)
		{
			advance_n_letters(-1);
			
		}

		private void next_Click(object sender, System.EventArgs e)
		{
			advance_n_letters(1);
		}

		/// <summary>
		/// Clears only the lower panel; Refresh repaints the form so the removed strokes disappear.
		/// </summary>
		private void clear1_Click(object sender, System.EventArgs e)
		{
			lower_panel.Ink.DeleteStrokes();
			this.Refresh();
		}

		private void clear2_Click(object sender, System.EventArgs e)
		{	
			upper_panel.Ink.DeleteStrokes();
			this.Refresh();
		}

		/// <summary>
		/// Unlike the real test, this leaves locked false, so the start buttons and case checkboxes
		/// stay usable during the test.
		/// </summary>
		private void practice_test_button_Click(object sender, System.EventArgs e)
		{
			if(locked)
				return;

			// set title
			title.Text = "Practice Alphabet Test";
			title.Show();

			setup_test();


		}


		/// <summary>
		/// Scores the lower panel each time it is pressed. The letter advances only when test is
		/// set and both flags are true. For example, with d2 already true at index 25 (Z), this
		/// press calls test_complete. Pressing DONE again on the same panel changes nothing until
		/// the other panel is done.
		/// </summary>
		private void done1_Click(object sender, System.EventArgs e)
		{

			d1 = true;

			int attempt = comp.eval(lower_panel, "l");
			System.Console.Write(attempt);

			// if both panels are "done," either advance letter or test is complete
			if(test && d1 && d2)
			{
				if(current_num == 25)
					test_complete();
				else
					advance_n_letters(1);
			}
		}

		/// <summary>
		/// Works like done1_Click for the upper panel, but makes no scoring call.
		/// </summary>
		private void done2_Click(object sender, System.EventArgs e)
		{
			d2 = true;

			// if both panels are "done," either advance letter or test is complete
			if(test && d1 && d2)
			{
				if(current_num == 25)
					test_complete();
				else
					advance_n_letters(1);
			}
		}


		/// <summary>
		/// Clears both panels and both done flags before moving, so a new letter always starts
		/// blank. prev_score appears only on forward moves outside the real test.
		/// </summary>
		private void advance_n_letters(int num)
		{
			clear_writing();
			// if moving forward on practice test, show last score
			if(!locked && num == 1)
				prev_score.Show();
			else
				prev_score.Hide();	

			current_num+=num;
			d1 = false;
			d2 = false;

			// An out-of-range step is reverted. From Z with +1 the index becomes 26 and goes back
			// to 25, leaving the label on Z. From A with -1 it becomes -1 and returns to 0.
			if(current_num > 25 || current_num < 0)
				current_num -= num;
			else
				current_letter.Text = labels[current_num].ToString();
			
			// change graphics unless strict testing mode
			if(!locked)
				change_demos(current_num);

		}

		// will switch graphics of practice characters to show lowercase/uppercase
		private void change_demos(int num)
		{
			// change letter demos
			string alpha_char = "";

			// Maps the index to its lowercase letter, so 0 gives "a" and 25 gives "z". Callers
			// pass only indices that have passed the bounds check.
			switch(num)
			{
				case 0: alpha_char = "a"; break;
				case 1: alpha_char = "b"; break;
				case 2: alpha_char = "c"; break;
				case 3: alpha_char = "d"; break;
				case 4: alpha_char = "e"; break;
				case 5: alpha_char = "f"; break;
				case 6: alpha_char = "g"; break;
				case 7: alpha_char = "h"; break;
				case 8: alpha_char = "i"; break;
				case 9: alpha_char = "j"; break;
				case 10: alpha_char = "k"; break;
				case 11: alpha_char = "l"; break;
				case 12: alpha_char = "m"; break;
				case 13: alpha_char = "n"; break;
				case 14: alpha_char = "o"; break;
				case 15: alpha_char = "p"; break;
				case 16: alpha_char = "q"; break;
				case 17: alpha_char = "r"; break;
				case 18: alpha_char = "s"; break;
				case 19: alpha_char = "t"; break;
				case 20: alpha_char = "u"; break;
				case 21: alpha_char = "v"; break;
				case 22: alpha_char = "w"; break;
				case 23: alpha_char = "x"; break;
				case 24: alpha_char = "y"; break;
				case 25: alpha_char = "z"; break;
				default: break;


			}

			// For index 2 this loads letterc.jpg for the lower demo and letterCc.jpg for the upper
			// one.
			letterDemo1.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/letters/letter" +  alpha_char + ".jpg");
			letterDemo2.BackgroundImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/letters/letter" +  alpha_char.ToUpper() + "c.jpg");

			

		}
		/// <summary>
		/// Sets locked first, so all three start buttons return early until test_complete runs. The
		/// case checkboxes are hidden so the mode cannot change mid-test.
		/// </summary>
		private void real_test_button_Click(object sender, System.EventArgs e)
		{
			if(locked)
				return;

			// unlock practice test, open strict testing mode with hidden checkboxes
			locked = true;
			lowercase_only.Hide();
			uppercase_only.Hide();

			// set title
			title.Text = "Real Alphabet Test";
			title.Show();

			setup_test();
		}

		// sets up appropriate boxes for testing
		private void setup_test()
		{
			// Shared by both tests. It sets test to true so that DONE presses advance the letter.
			// Resetting current_num and the done flags restarts at A even when a previous run
			// ended partway through. Redo and next are hidden so letters move only through the
			// DONE buttons.
			tutorial_home.Hide();

			// set up current letter box & demos
			test = true;
			prev_score.Hide();
			current_num = 0;
			d1 = false;
			d2 = false;

			current_letter.Text = labels[current_num].ToString();
			current_letter.Show();
			letterDemo1.Hide();
			letterDemo2.Hide();
			redo.Hide();
			next.Hide();

			// show writing areas
			show_writing_area();
		}

		private void show_writing_area()
		{
			lower_case_block.Show();
			upper_case_block.Show();
			clear1.Show();
			clear2.Show();
			done1.Show();
			done2.Show();
			lower_case_label.Show();
			upper_case_label.Show();
		}

		private void hide_writing_area()
		{
			lower_case_block.Hide();
			upper_case_block.Hide();
			clear1.Hide();
			clear2.Hide();
			done1.Hide();
			done2.Hide();
			lower_case_label.Hide();
			upper_case_label.Hide();
		}  

		/// <summary>
		/// Called on practice start, on every letter change and when a test completes, so ink never
		/// carries over between letters.
		/// </summary>
		private void clear_writing()
		{
			lower_panel.Ink.DeleteStrokes();
			upper_panel.Ink.DeleteStrokes();
			this.Refresh();
		}

		// indicates end of practice or real test
		private void test_complete()
		{
			// Only the real test locks the tutorial, so locked tells which test was completed.
			bool real_test = locked;
			// Clearing locked re-enables the start buttons. Unchecking the boxes raises their
			// CheckedChanged handlers, and the flags and labels are then set again directly.
			locked = false;
			current_letter.Hide();
			clear_writing();
			hide_writing_area();
			lowercase_only.Checked = false;
			uppercase_only.Checked = false;
			lowercase = false;
			uppercase = false;
			lower_case_label.Text = "Lower Case";
			upper_case_label.Text = "Upper Case";
			lowercase_only.Show();
			uppercase_only.Show();
			title.Text = real_test ? "You have completed the real test!" : "You have completed the practice test!";
		}

		private void lowercase_only_CheckedChanged(object sender, System.EventArgs e)
		{
			// When checked, both panels are labelled Lower Case and the other checkbox is hidden,
			// so at most one case-only option is ever active. Unchecking re-shows the upper demo
			// only outside a test, because tests keep the demos hidden.
			if(lowercase_only.Checked)
			{
				uppercase_only.Hide();

				// hide second demo
				letterDemo2.Hide();

				upper_case_label.Text = "Lower Case";
				lowercase = true;
			}
			else
			{
				uppercase_only.Show();

				// display second demo
				if(!test)
					letterDemo2.Show();

				upper_case_label.Text = "Upper Case";
				lowercase = false;
			}
		}

		private void uppercase_only_CheckedChanged(object sender, System.EventArgs e)
		{
			// This mirrors lowercase_only: both panels become Upper Case, the lower demo and the
			// other checkbox are hidden, and unchecking restores them.
			if(uppercase_only.Checked)
			{
				lowercase_only.Hide();

				// hide first demo
				letterDemo1.Hide();

				lower_case_label.Text = "Upper Case";
				uppercase = true;
			}
			else
			{
				lowercase_only.Show();

				// display first demo
				if(!test)
					letterDemo1.Show();
				lower_case_label.Text = "Lower Case";
				uppercase = false;
			}
		}
	}
}
