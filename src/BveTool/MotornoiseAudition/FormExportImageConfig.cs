/*
 * Shows a fixed tool-window dialog where the user picks a speed range and a value range with four
 * spinners, read and written together as one rectangle through ValueRegion. A caller sets
 * ValueRegion before showing the dialog and reads it back after the export button closes it with
 * OK.
 */
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace BveTool.MotornoiseAudition
{
    internal class FormExportImageConfig : Form
    {
        public FormExportImageConfig()
        {
            InitializeComponent();
            // Assigning DialogResult on a modal form closes it, so no Close call is needed.
            this.exportButton.Click += (s, e) => { this.DialogResult = DialogResult.OK; };
        }

        public RectangleF ValueRegion
        {
            get
            {
                // X and Y are the begin values, and width and height are the spans; speed 20 to
                // 100 gives X 20 and width 80.
                return new RectangleF(
                    (float)this.nudSpeedBegin.Value, (float)this.nudValueBegin.Value,
                    (float)(this.nudSpeedEnd.Value - this.nudSpeedBegin.Value),
                    (float)(this.nudValueEnd.Value - this.nudValueBegin.Value));
            }
            set
            {
                // An empty rectangle falls back to the designer defaults: speed 0 to 160 and value
                // 0 to 2.
                if (value == RectangleF.Empty) value = new RectangleF(0, 0, 160, 2);
                // Each side must lie within its spinner's range, 0 to 160 for speed and 0 to 4 for
                // value, or NumericUpDown throws.
                this.nudSpeedBegin.Value = (decimal)(value.Left);
                this.nudSpeedEnd.Value = (decimal)(value.Right);
                this.nudValueBegin.Value = (decimal)(value.Top);
                this.nudValueEnd.Value = (decimal)(value.Bottom);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExportImageConfig));
            this.exportButton = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.labelRangeValue = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudValueEnd = new System.Windows.Forms.NumericUpDown();
            this.nudValueBegin = new System.Windows.Forms.NumericUpDown();
            this.labelRangeSpeed = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudSpeedEnd = new System.Windows.Forms.NumericUpDown();
            this.nudSpeedBegin = new System.Windows.Forms.NumericUpDown();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeedEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeedBegin)).BeginInit();
            this.SuspendLayout();
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.toolTip.SetToolTip(this.exportButton, resources.GetString("exportButton.ToolTip"));
            this.exportButton.UseVisualStyleBackColor = true;
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.labelRangeValue);
            this.panel.Controls.Add(this.label3);
            this.panel.Controls.Add(this.nudValueEnd);
            this.panel.Controls.Add(this.nudValueBegin);
            this.panel.Controls.Add(this.labelRangeSpeed);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.nudSpeedEnd);
            this.panel.Controls.Add(this.nudSpeedBegin);
            this.panel.Name = "panel";
            this.toolTip.SetToolTip(this.panel, resources.GetString("panel.ToolTip"));
            // 
            // labelRangeValue
            // 
            resources.ApplyResources(this.labelRangeValue, "labelRangeValue");
            this.labelRangeValue.Name = "labelRangeValue";
            this.toolTip.SetToolTip(this.labelRangeValue, resources.GetString("labelRangeValue.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // nudValueEnd
            // 
            resources.ApplyResources(this.nudValueEnd, "nudValueEnd");
            this.nudValueEnd.DecimalPlaces = 1;
            this.nudValueEnd.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudValueEnd.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudValueEnd.Name = "nudValueEnd";
            this.toolTip.SetToolTip(this.nudValueEnd, resources.GetString("nudValueEnd.ToolTip"));
            this.nudValueEnd.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // nudValueBegin
            // 
            resources.ApplyResources(this.nudValueBegin, "nudValueBegin");
            this.nudValueBegin.DecimalPlaces = 1;
            this.nudValueBegin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudValueBegin.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudValueBegin.Name = "nudValueBegin";
            this.toolTip.SetToolTip(this.nudValueBegin, resources.GetString("nudValueBegin.ToolTip"));
            // 
            // labelRangeSpeed
            // 
            resources.ApplyResources(this.labelRangeSpeed, "labelRangeSpeed");
            this.labelRangeSpeed.Name = "labelRangeSpeed";
            this.toolTip.SetToolTip(this.labelRangeSpeed, resources.GetString("labelRangeSpeed.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // nudSpeedEnd
            // 
            resources.ApplyResources(this.nudSpeedEnd, "nudSpeedEnd");
            this.nudSpeedEnd.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.nudSpeedEnd.Name = "nudSpeedEnd";
            this.toolTip.SetToolTip(this.nudSpeedEnd, resources.GetString("nudSpeedEnd.ToolTip"));
            this.nudSpeedEnd.Value = new decimal(new int[] { 160, 0, 0, 0 });
            // 
            // nudSpeedBegin
            // 
            resources.ApplyResources(this.nudSpeedBegin, "nudSpeedBegin");
            this.nudSpeedBegin.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.nudSpeedBegin.Name = "nudSpeedBegin";
            this.toolTip.SetToolTip(this.nudSpeedBegin, resources.GetString("nudSpeedBegin.ToolTip"));
            // 
            // FormExportImageConfig
            // 
            this.AcceptButton = this.exportButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.exportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormExportImageConfig";
            this.ShowInTaskbar = false;
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeedEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeedBegin)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private System.Windows.Forms.Button exportButton;
        private Panel panel;
        private Label labelRangeSpeed;
        private Label label1;
        private NumericUpDown nudSpeedEnd;
        private NumericUpDown nudSpeedBegin;
        private System.Windows.Forms.ToolTip toolTip;
        private Label labelRangeValue;
        private Label label3;
        private NumericUpDown nudValueEnd;
        private NumericUpDown nudValueBegin;
    }
}
