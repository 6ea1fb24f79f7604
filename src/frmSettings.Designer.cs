using System.Drawing;
using System.Windows.Forms;

namespace FenraVex
{
    partial class frmSettings : Form
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Control declarations
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ComboBox portComboBox;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.ComboBox baudRateComboBox;
        private System.Windows.Forms.Label dataBitsLabel;
        private System.Windows.Forms.ComboBox dataBitsComboBox;
        private System.Windows.Forms.Label parityLabel;
        private System.Windows.Forms.ComboBox parityComboBox;
        private System.Windows.Forms.Label stopBitsLabel;
        private System.Windows.Forms.ComboBox stopBitsComboBox;
        private System.Windows.Forms.Label flowControlLabel;
        private System.Windows.Forms.ComboBox flowControlComboBox;
        private System.Windows.Forms.Button confirmButton;
        private System.Windows.Forms.CheckBox addApostrophe; // Checkbox to add preceding apostrophe (Excel)
        private System.Windows.Forms.Label txtLabel;
        private System.Windows.Forms.Button resetBtn;

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            portLabel = new Label();
            portComboBox = new ComboBox();
            baudRateLabel = new Label();
            baudRateComboBox = new ComboBox();
            dataBitsLabel = new Label();
            dataBitsComboBox = new ComboBox();
            parityLabel = new Label();
            parityComboBox = new ComboBox();
            stopBitsLabel = new Label();
            stopBitsComboBox = new ComboBox();
            flowControlLabel = new Label();
            flowControlComboBox = new ComboBox();
            confirmButton = new Button();
            addApostrophe = new CheckBox();
            txtLabel = new Label();
            resetBtn = new Button();
            SuspendLayout();
            // 
            // portLabel
            // 
            portLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            portLabel.AutoSize = true;
            portLabel.Location = new Point(40, 102);
            portLabel.Name = "portLabel";
            portLabel.Size = new Size(26, 13);
            portLabel.TabIndex = 0;
            portLabel.Text = "Port";
            // 
            // portComboBox
            // 
            portComboBox.FormattingEnabled = true;
            portComboBox.Location = new Point(114, 99);
            portComboBox.Name = "portComboBox";
            portComboBox.Size = new Size(277, 21);
            portComboBox.TabIndex = 1;
            portComboBox.TextChanged += portComboBox_TextChanged;
            // 
            // baudRateLabel
            // 
            baudRateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            baudRateLabel.AutoSize = true;
            baudRateLabel.Location = new Point(40, 149);
            baudRateLabel.Name = "baudRateLabel";
            baudRateLabel.Size = new Size(58, 13);
            baudRateLabel.TabIndex = 2;
            baudRateLabel.Text = "Baud Rate";
            // 
            // baudRateComboBox
            // 
            baudRateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            baudRateComboBox.FormattingEnabled = true;
            baudRateComboBox.Location = new Point(114, 146);
            baudRateComboBox.Name = "baudRateComboBox";
            baudRateComboBox.Size = new Size(277, 21);
            baudRateComboBox.TabIndex = 3;
            // 
            // dataBitsLabel
            // 
            dataBitsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dataBitsLabel.AutoSize = true;
            dataBitsLabel.Location = new Point(40, 195);
            dataBitsLabel.Name = "dataBitsLabel";
            dataBitsLabel.Size = new Size(50, 13);
            dataBitsLabel.TabIndex = 4;
            dataBitsLabel.Text = "Data Bits";
            // 
            // dataBitsComboBox
            // 
            dataBitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            dataBitsComboBox.FormattingEnabled = true;
            dataBitsComboBox.Location = new Point(114, 191);
            dataBitsComboBox.Name = "dataBitsComboBox";
            dataBitsComboBox.Size = new Size(277, 21);
            dataBitsComboBox.TabIndex = 5;
            // 
            // parityLabel
            // 
            parityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            parityLabel.AutoSize = true;
            parityLabel.Location = new Point(43, 236);
            parityLabel.Name = "parityLabel";
            parityLabel.Size = new Size(33, 13);
            parityLabel.TabIndex = 6;
            parityLabel.Text = "Parity";
            // 
            // parityComboBox
            // 
            parityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            parityComboBox.FormattingEnabled = true;
            parityComboBox.Location = new Point(114, 233);
            parityComboBox.Name = "parityComboBox";
            parityComboBox.Size = new Size(277, 21);
            parityComboBox.TabIndex = 7;
            // 
            // stopBitsLabel
            // 
            stopBitsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            stopBitsLabel.AutoSize = true;
            stopBitsLabel.Location = new Point(40, 279);
            stopBitsLabel.Name = "stopBitsLabel";
            stopBitsLabel.Size = new Size(49, 13);
            stopBitsLabel.TabIndex = 8;
            stopBitsLabel.Text = "Stop Bits";
            // 
            // stopBitsComboBox
            // 
            stopBitsComboBox.Enabled = false;
            stopBitsComboBox.FormattingEnabled = true;
            stopBitsComboBox.Location = new Point(114, 275);
            stopBitsComboBox.Name = "stopBitsComboBox";
            stopBitsComboBox.Size = new Size(277, 21);
            stopBitsComboBox.TabIndex = 9;
            // 
            // flowControlLabel
            // 
            flowControlLabel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            flowControlLabel.AutoSize = true;
            flowControlLabel.Location = new Point(43, 323);
            flowControlLabel.Name = "flowControlLabel";
            flowControlLabel.Size = new Size(65, 13);
            flowControlLabel.TabIndex = 10;
            flowControlLabel.Text = "Flow Control";
            // 
            // flowControlComboBox
            // 
            flowControlComboBox.Enabled = false;
            flowControlComboBox.FormattingEnabled = true;
            flowControlComboBox.Location = new Point(114, 319);
            flowControlComboBox.Name = "flowControlComboBox";
            flowControlComboBox.Size = new Size(277, 21);
            flowControlComboBox.TabIndex = 11;
            // 
            // confirmButton
            // 
            confirmButton.Location = new Point(132, 400);
            confirmButton.Name = "confirmButton";
            confirmButton.Size = new Size(87, 23);
            confirmButton.TabIndex = 14;
            confirmButton.Text = "Confirm";
            confirmButton.UseVisualStyleBackColor = true;
            confirmButton.Click += confirmButton_Click;
            // 
            // addApostrophe
            // 
            addApostrophe.AutoSize = true;
            addApostrophe.Location = new Point(137, 365);
            addApostrophe.Name = "addApostrophe";
            addApostrophe.Size = new Size(210, 17);
            addApostrophe.TabIndex = 15;
            addApostrophe.Text = "Send Preceding Apostrophe- MS Excel";
            addApostrophe.UseVisualStyleBackColor = true;
            // 
            // txtLabel
            // 
            txtLabel.AutoSize = true;
            txtLabel.BackColor = SystemColors.Control;
            txtLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtLabel.ForeColor = SystemColors.ActiveCaptionText;
            txtLabel.Location = new Point(179, 68);
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new Size(55, 16);
            txtLabel.TabIndex = 16;
            txtLabel.Text = "Settings";
            // 
            // resetBtn
            // 
            resetBtn.Location = new Point(225, 400);
            resetBtn.Name = "resetBtn";
            resetBtn.Size = new Size(125, 23);
            resetBtn.TabIndex = 17;
            resetBtn.Text = "Reset to Defaults";
            resetBtn.UseVisualStyleBackColor = true;
            resetBtn.Click += resetBtn_Click;
            // 
            // frmSettings
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(450, 492);
            Controls.Add(resetBtn);
            Controls.Add(txtLabel);
            Controls.Add(addApostrophe);
            Controls.Add(confirmButton);
            Controls.Add(flowControlComboBox);
            Controls.Add(flowControlLabel);
            Controls.Add(stopBitsComboBox);
            Controls.Add(stopBitsLabel);
            Controls.Add(parityComboBox);
            Controls.Add(parityLabel);
            Controls.Add(dataBitsComboBox);
            Controls.Add(dataBitsLabel);
            Controls.Add(baudRateComboBox);
            Controls.Add(baudRateLabel);
            Controls.Add(portComboBox);
            Controls.Add(portLabel);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(466, 531);
            MinimizeBox = false;
            MinimumSize = new Size(466, 531);
            Name = "frmSettings";
            Text = "ALLATIA-KeyWedge";
            Load += frmSettings_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
