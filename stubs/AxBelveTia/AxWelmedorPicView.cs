// Stand-in for the picture-viewer ActiveX control's host wrapper (AxBelveTia.AxWelmedorPicView): a plain control that draws the picture file (WMF) it is given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxBelveTia
{
    public class AxWelmedorPicView : Control, ISupportInitialize
    {
        private Image picture;

        public AxWelmedorPicView()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>The ActiveX state the designer stores; nothing to restore here.</summary>
        [Browsable(false)]
        public AxHost.State OcxState { get; set; }

        /// <summary>The file shown, or null after ClearPicFile.</summary>
        public string PicFile { get; private set; }

        public void ShowPicFile(string strPicFile)
        {
            ClearPicFile();
            picture = Image.FromStream(new MemoryStream(File.ReadAllBytes(strPicFile)));
            PicFile = strPicFile;
            Invalidate();
        }

        public void ClearPicFile()
        {
            if (picture != null) picture.Dispose();
            picture = null;
            PicFile = null;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (picture == null || picture.Width <= 0 || picture.Height <= 0) return;
            float scale = Math.Min((float)ClientSize.Width / picture.Width, (float)ClientSize.Height / picture.Height);
            int w = (int)(picture.Width * scale), h = (int)(picture.Height * scale);
            e.Graphics.DrawImage(picture, (ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClearPicFile();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both methods do nothing in this stub, unlike a wrapper built on AxHost, whose EndInit
        /// can go on to create the hosted ActiveX control.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}
