using System.Drawing;
using System.Windows.Forms;
using MyGraphics;

namespace BveTool.MotornoiseAudition {
    /// <summary>
    /// Tool window showing acceleration (green) and braking deceleration (red) against speed.
    /// </summary>
    internal partial class AccelerationCurveForm : Form {
        DrawGraph graph;

        public AccelerationCurveForm() {
            InitializeComponent();
            graph = new DrawGraph(new Bitmap(ClientSize.Width, ClientSize.Height));
            graph.Draw();
            pictureBox.Image = graph.Bitmap;
        }

        public void SetCurvePoints(AccelerationParameter parameter, double deceleration) {
            // One point per 0.5 km/h from 0 to 160.
            double[] x = new double[321], y = new double[321];
            for (int i = 0; i < x.Length; i++) {
                x[i] = i * 0.5;
                y[i] = parameter.GetAcceleration(x[i]);
            }
            graph.ClearCurve();
            graph.AddCurve(Pens.Lime, x, y);
            graph.AddCurve(Pens.Red, new double[] { 0, 160 }, new double[] { deceleration, deceleration });
            graph.Draw();
            pictureBox.Invalidate();
        }

        private void AccelerationCurveForm_FormClosing(object sender, FormClosingEventArgs e) {
            // A user close only hides the window, so the View menu can show it again.
            if (e.CloseReason == CloseReason.UserClosing) {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
