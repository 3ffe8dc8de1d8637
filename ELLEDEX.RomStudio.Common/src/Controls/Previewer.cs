using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ELLEDEX.RomStudio.Common.Controls
{
    /// <summary>
    /// Shows an image centred and enlarged by the largest whole factor that fits, without
    /// smoothing; FlipX and FlipY mirror it. No image shows the background only.
    /// </summary>
    public class Previewer : Control
    {
        private Image _image;
        private bool _flipX;
        private bool _flipY;

        public Previewer()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
        }

        public bool FlipX
        {
            get { return _flipX; }
            set { _flipX = value; Invalidate(); }
        }

        public bool FlipY
        {
            get { return _flipY; }
            set { _flipY = value; Invalidate(); }
        }

        public void SetImage(Image img)
        {
            _image = img;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_image == null)
            {
                return;
            }

            var scale = Math.Max(1, Math.Min(Width / _image.Width, Height / _image.Height));
            var width = _image.Width * scale;
            var height = _image.Height * scale;

            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            e.Graphics.TranslateTransform((Width - width) / 2 + (_flipX ? width : 0), (Height - height) / 2 + (_flipY ? height : 0));
            e.Graphics.ScaleTransform(_flipX ? -scale : scale, _flipY ? -scale : scale);
            e.Graphics.DrawImage(_image, 0, 0, _image.Width, _image.Height);
        }
    }
}
