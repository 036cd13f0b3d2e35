/*
 * Pairs a drawing pen with a list of points; assigning null to either property stores a
 * transparent pen or an empty list instead.
 */
using System.Collections.Generic;
using System.Drawing;



namespace BveTool.DataModel
{
    class GraphElement
    {
        private Pen pen;

        public Pen Pen
        {
            get { return pen; }
            set { pen = value ?? new Pen(Color.Transparent); }
        }

        private List<PointF> points = new List<PointF>();

        public List<PointF> Points
        {
            get { return points; }
            set { points = value ?? new List<PointF>(); }
        }
    }
}
