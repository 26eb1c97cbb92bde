using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace the_screen_shot_v_0._1
{
    public class Form3Tests
    {
        [Fact]
        public void StartShowsTheWindowWithItsIconAndTitle()
        {
            using (Form3 form = new Form3())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.Equal("the screen shot v 0.1 - English", form.Text);
                Assert.Equal(0, form.Icon.ToBitmap().GetPixel(16, 16).A);
                Assert.NotNull(form.Controls["PictureBox1"]);
            }
        }

        [Fact]
        public void ShotCapturesThePrimaryScreen()
        {
            using (Form3 form = new Form3())
            using (Form blue = new Form())
            {
                form.Show();
                blue.StartPosition = FormStartPosition.Manual;
                blue.Bounds = new Rectangle(1100, 800, 150, 150);
                blue.BackColor = Color.Blue;
                blue.Show();
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                ((Button)form.Controls["ElectricButton2"]).PerformClick();
                Bitmap shot = (Bitmap)((PictureBox)form.Controls["PictureBox1"]).Image;
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, shot.Size);
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(1175, 875).ToArgb());
            }
        }

        [Fact]
        public void SaveWritesTheShotAsJpegAndSaysSo()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            List<string> seen = new List<string>();
            using (Form3 form = new Form3())
            {
                form.Show();
                form.SaveFileDialog1.InitialDirectory = folder;
                ((Button)form.Controls["ElectricButton2"]).PerformClick();
                Timer timer = Answer(form, "Save", seen);
                ((Button)form.Controls["ElectricButton1"]).PerformClick();
                timer.Stop();
                string[] files = Directory.GetFiles(folder);
                Assert.Single(files);
                using (Image saved = Image.FromFile(files[0]))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                    Assert.Equal(form.PictureBox1.Image.Size, saved.Size);
                }
                Assert.Equal("save image", seen[0]);
                Assert.Contains(seen, title => title != "save image");
            }
        }

        [Fact]
        public void SaveWithoutAPictureShowsTheErrorAndWritesNothingAsOnCancel()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            List<string> seen = new List<string>();
            using (Form3 form = new Form3())
            {
                form.Show();
                form.SaveFileDialog1.InitialDirectory = folder;
                Timer timer = Answer(form, "Save", seen);
                ((Button)form.Controls["ElectricButton1"]).PerformClick();
                timer.Stop();
                Assert.Contains(seen, title => title != "save image");
                seen.Clear();
                ((Button)form.Controls["ElectricButton2"]).PerformClick();
                timer = Answer(form, "Cancel", seen);
                ((Button)form.Controls["ElectricButton1"]).PerformClick();
                timer.Stop();
                Assert.Empty(Directory.GetFiles(folder));
                Assert.All(seen, title => Assert.Equal("save image", title));
            }
        }

        [Fact]
        public void ElectricButtonRoundsItsCornersUnlessNoRoundingAndDrawsItsText()
        {
            using (Form3 form = new Form3())
            using (Bitmap bitmap = new Bitmap(146, 73))
            {
                ElectricButton button = (ElectricButton)form.Controls["ElectricButton2"];
                Rectangle bounds = new Rectangle(Point.Empty, bitmap.Size);
                button.DrawToBitmap(bitmap, bounds);
                Color face = bitmap.GetPixel(73, 4);
                Assert.NotEqual(face, bitmap.GetPixel(0, 0));
                bool text = false;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    text |= bitmap.GetPixel(x, 36).ToArgb() == button.ForeColor.ToArgb();
                }
                Assert.True(text);
                button.NoRounding = true;
                button.DrawToBitmap(bitmap, bounds);
                Assert.Equal(face, bitmap.GetPixel(0, 0));
            }
        }

        // Presses the dialog's button and closes any other window that opens over the form.
        private static Timer Answer(Form3 form, string button, List<string> seen)
        {
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        seen.Add(open.Text);
                        if (open.Text == "save image")
                        {
                            Find(open, button).PerformClick();
                        }
                        else
                        {
                            open.Close();
                        }
                        break;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static Button Find(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                Button found = control is Button && control.Text == text ? (Button)control : Find(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
