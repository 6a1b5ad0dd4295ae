namespace Drift {
    partial class Drift {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button CompileBtn;
        private System.Windows.Forms.RichTextBox inputBox;
        private System.Windows.Forms.RichTextBox outputBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button copybutton;
        private System.Windows.Forms.Button logButton;
        private System.Windows.Forms.FolderBrowserDialog browser;
        private System.Windows.Forms.CheckBox checkComp;
        private System.Windows.Forms.Button pasteButton;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Drift));
            this.CompileBtn = new System.Windows.Forms.Button();
            this.inputBox = new System.Windows.Forms.RichTextBox();
            this.outputBox = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.copybutton = new System.Windows.Forms.Button();
            this.logButton = new System.Windows.Forms.Button();
            this.browser = new System.Windows.Forms.FolderBrowserDialog();
            this.checkComp = new System.Windows.Forms.CheckBox();
            this.pasteButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // CompileBtn
            this.CompileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CompileBtn.BackColor = System.Drawing.Color.Transparent;
            this.CompileBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.CompileBtn.ForeColor = System.Drawing.Color.Black;
            this.CompileBtn.Location = new System.Drawing.Point(374, 354);
            this.CompileBtn.Name = "CompileBtn";
            this.CompileBtn.Size = new System.Drawing.Size(132, 32);
            this.CompileBtn.TabIndex = 0;
            this.CompileBtn.Text = "Compile";
            this.CompileBtn.UseVisualStyleBackColor = false;
            this.CompileBtn.Click += new System.EventHandler(this.CompileBtn_Click);
            // inputBox
            this.inputBox.BackColor = System.Drawing.Color.DarkGray;
            this.inputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.inputBox.ForeColor = System.Drawing.Color.Black;
            this.inputBox.Location = new System.Drawing.Point(12, 58);
            this.inputBox.Name = "inputBox";
            this.inputBox.Size = new System.Drawing.Size(345, 231);
            this.inputBox.TabIndex = 2;
            this.inputBox.Text = "";
            this.inputBox.TextChanged += new System.EventHandler(this.inputBox_TextChanged);
            // outputBox
            this.outputBox.BackColor = System.Drawing.Color.DarkGray;
            this.outputBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outputBox.ForeColor = System.Drawing.Color.Black;
            this.outputBox.Location = new System.Drawing.Point(525, 58);
            this.outputBox.Name = "outputBox";
            this.outputBox.ReadOnly = true;
            this.outputBox.Size = new System.Drawing.Size(345, 231);
            this.outputBox.TabIndex = 3;
            this.outputBox.Text = "";
            this.outputBox.TextChanged += new System.EventHandler(this.outputBox_TextChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(131, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 24);
            this.label1.TabIndex = 4;
            this.label1.Text = "Input";
            // label2
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(674, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 24);
            this.label2.TabIndex = 5;
            this.label2.Text = "Output";
            // copybutton
            this.copybutton.BackColor = System.Drawing.Color.Gray;
            this.copybutton.ForeColor = System.Drawing.Color.Black;
            this.copybutton.Location = new System.Drawing.Point(786, 295);
            this.copybutton.Name = "copybutton";
            this.copybutton.Size = new System.Drawing.Size(84, 30);
            this.copybutton.TabIndex = 6;
            this.copybutton.Text = "Copy";
            this.copybutton.UseVisualStyleBackColor = false;
            this.copybutton.Click += new System.EventHandler(this.copybutton_Click);
            // logButton
            this.logButton.BackColor = System.Drawing.Color.Gray;
            this.logButton.Location = new System.Drawing.Point(12, 290);
            this.logButton.Name = "logButton";
            this.logButton.Size = new System.Drawing.Size(176, 35);
            this.logButton.TabIndex = 7;
            this.logButton.Text = "Open from log file";
            this.logButton.UseVisualStyleBackColor = false;
            this.logButton.Click += new System.EventHandler(this.logButton_Click);
            // checkComp
            this.checkComp.AutoSize = true;
            this.checkComp.Location = new System.Drawing.Point(525, 358);
            this.checkComp.Name = "checkComp";
            this.checkComp.Size = new System.Drawing.Size(238, 28);
            this.checkComp.TabIndex = 8;
            this.checkComp.Text = "Ostw/Overpy compilation";
            this.checkComp.UseVisualStyleBackColor = true;
            this.checkComp.CheckedChanged += new System.EventHandler(this.checkComp_CheckedChanged);
            // pasteButton
            this.pasteButton.BackColor = System.Drawing.Color.Gray;
            this.pasteButton.Location = new System.Drawing.Point(194, 290);
            this.pasteButton.Name = "pasteButton";
            this.pasteButton.Size = new System.Drawing.Size(75, 35);
            this.pasteButton.TabIndex = 9;
            this.pasteButton.Text = "Paste";
            this.pasteButton.UseVisualStyleBackColor = false;
            this.pasteButton.Click += new System.EventHandler(this.pasteButton_Click);
            // Drift
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(882, 398);
            this.Controls.Add(this.pasteButton);
            this.Controls.Add(this.checkComp);
            this.Controls.Add(this.logButton);
            this.Controls.Add(this.copybutton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.outputBox);
            this.Controls.Add(this.inputBox);
            this.Controls.Add(this.CompileBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "Drift";
            this.Text = "Drift";
            this.Load += new System.EventHandler(this.Drift_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
