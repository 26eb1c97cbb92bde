/*
 * Captures the primary screen into a picture box and saves that picture as a JPEG file the user
 * chooses. The designer code creates two buttons, a picture box and a save dialog, and assigns
 * each button through a property whose setter attaches its Click handler. The shot button fills
 * the picture box and the save button reads the image back from it, so the picture box is the
 * state the two handlers share. Saving before any shot leaves the image null, and the resulting
 * exception is caught and shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace the_screen_shot_v_0._1
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form3 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ElectricButton _ElectricButton1;
        private ElectricButton _ElectricButton2;
        private System.Windows.Forms.PictureBox _PictureBox1;
        private System.Windows.Forms.SaveFileDialog _SaveFileDialog1;

        public Form3()
        {
            shotTime = new System.DateTime();
            // Assigning the buttons inside InitializeComponent goes through the property setters,
            // which is what wires their Click handlers.
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The shown code never assigns components, so it stays null and only the base
                // disposal runs.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.ElectricButton1 = new ElectricButton();
            this.ElectricButton2 = new ElectricButton();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            //ElectricButton1
            // 
            this.ElectricButton1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElectricButton1.ForeColor = System.Drawing.Color.White;
            this.ElectricButton1.Image = null;
            this.ElectricButton1.Location = new System.Drawing.Point(290, 441);
            this.ElectricButton1.Name = "ElectricButton1";
            this.ElectricButton1.NoRounding = false;
            this.ElectricButton1.Size = new System.Drawing.Size(146, 73);
            this.ElectricButton1.TabIndex = 9;
            this.ElectricButton1.Text = "save image";
            // 
            //ElectricButton2
            // 
            this.ElectricButton2.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ElectricButton2.ForeColor = System.Drawing.Color.White;
            this.ElectricButton2.Image = null;
            this.ElectricButton2.Location = new System.Drawing.Point(461, 441);
            this.ElectricButton2.Name = "ElectricButton2";
            this.ElectricButton2.NoRounding = false;
            this.ElectricButton2.Size = new System.Drawing.Size(146, 73);
            this.ElectricButton2.TabIndex = 8;
            this.ElectricButton2.Text = "shot";
            // 
            //PictureBox1
            // 
            this.PictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureBox1.Location = new System.Drawing.Point(12, 12);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(841, 423);
            this.PictureBox1.TabIndex = 7;
            this.PictureBox1.TabStop = false;
            // 
            //Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 526);
            this.Controls.Add(this.ElectricButton1);
            this.Controls.Add(this.ElectricButton2);
            this.Controls.Add(this.PictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.Text = "the screen shot v 0.1 - English";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        internal virtual ElectricButton ElectricButton1
        {
            get
            {
                return _ElectricButton1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // A fresh delegate still unsubscribes the old one, because delegates compare equal
                // by target and method.
                System.EventHandler value1 = new System.EventHandler(ElectricButton1_Click);
                if (_ElectricButton1 != null)
                {
                    _ElectricButton1.Click -= value1;
                }
                // Unhooking the previous control before storing the new one keeps a replaced
                // button from still firing this handler.
                _ElectricButton1 = value;
                if (_ElectricButton1 != null)
                {
                    _ElectricButton1.Click += value1;
                }
            }
        }

        internal virtual ElectricButton ElectricButton2
        {
            get
            {
                return _ElectricButton2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler value1 = new System.EventHandler(ElectricButton2_Click);
                if (_ElectricButton2 != null)
                {
                    _ElectricButton2.Click -= value1;
                }
                _ElectricButton2 = value;
                if (_ElectricButton2 != null)
                {
                    _ElectricButton2.Click += value1;
                }
            }
        }

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.SaveFileDialog SaveFileDialog1
        {
            get
            {
                return _SaveFileDialog1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SaveFileDialog1 = value;
            }
        }
        DateTime shotTime;
        
        //ÕäÚ ÇáÕæÑÉ
        private void ElectricButton2_Click(object sender, EventArgs e)
        {
            // The form is made fully transparent and removed from the taskbar while the screen is
            // copied, then restored at the end.
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            shotTime = Microsoft.VisualBasic.DateAndTime.Now;
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            Graphics pc;
            // The bitmap matches the primary screen's size, so a 1920 by 1080 screen at 4 bytes
            // per pixel needs about 8.3 MB.
            Bitmap bm = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format32bppArgb);
            pc = Graphics.FromImage(bm);
            // Copies from the screen's own origin into the bitmap's top-left corner; only the
            // primary monitor is captured.
            pc.CopyFromScreen(bounds.X, bounds.Y, 0, 0, bounds.Size, CopyPixelOperation.SourceCopy);
            pc.Dispose();
            // Disposes the previous shot before replacing it so its bitmap memory is released; on
            // the first shot the image is null and nothing is disposed.
            PictureBox1.Image?.Dispose();
            PictureBox1.Image = bm;
            this.Opacity = 100;
            this.ShowInTaskbar = true;
        }
        //ÍÝÙ ÇáÕæÑÉ
        private void ElectricButton1_Click(object sender, EventArgs e)
        {
            SaveFileDialog1.Title = "save image";
            SaveFileDialog1.FileName = "webmaster";
            SaveFileDialog1.Filter = "JPEG File|*.jpg";
            try
            {
                // Cancelling the dialog returns a result other than OK, so nothing is saved and no
                // message appears.
                if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The image is always written as JPEG, whatever extension the chosen file name
                    // has.
                    PictureBox1.Image.Save(SaveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Microsoft.VisualBasic.Interaction.MsgBox("تم حفظ الصورة بنجاح", Microsoft.VisualBasic.MsgBoxStyle.Information, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null image or a write error, is reported in a critical
                // message box instead of propagating.
                Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Critical, null);
            }
        }
    }
}
