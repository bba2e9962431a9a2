/*
 * Fills the control with a vertical three-colour gradient, then draws the logo bitmap on top of
 * it, centred and scaled to fit while keeping its proportions. The constructor docks the control
 * to fill its parent and attaches the paint handler. The handler paints the gradient before the
 * logo, so the logo always sits above the background.
 */
using System.Drawing.Drawing2D;

namespace CardPaymentServiceApp.Forms
{
    public partial class LogoPanel : UserControl
    {
        public LogoPanel()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
            this.Margin = new Padding(0);
            this.Padding = new Padding(0);
            this.Paint += LogoPanel_Paint;
        }

        private void LogoPanel_Paint(object? sender, PaintEventArgs e)
        {
            PaintGradient(e.Graphics);
            PaintLogo(e.Graphics);
        }

        private void PaintGradient(Graphics g)
        {
            Rectangle rect = this.ClientRectangle;

            using LinearGradientBrush linearGradientBrush = new (rect, Color.Empty, Color.Empty, 90F);
            ColorBlend colorBlend = new ()
            {
                Colors = new[]
                {
                    System.Drawing.ColorTranslator.FromHtml("#22bc9f"),
                    System.Drawing.ColorTranslator.FromHtml("#4fc8eb"),
                    System.Drawing.ColorTranslator.FromHtml("#604ccd")
                },
                Positions = new[] { 0F, 0.5F, 1F }
            };

            // InterpolationColors replaces the two Color.Empty end colours passed to the brush. At
            // the 90 degree angle the gradient runs downward, so positions 0, 0.5 and 1 put the
            // three colours at the top, middle and bottom.
            linearGradientBrush.InterpolationColors = colorBlend;
            g.FillRectangle(linearGradientBrush, rect);
        }

        private void PaintLogo(Graphics g)
        {
            using Image image = Properties.Resources.RGB_velvibex_horizontal_branco;
            float logoAspectRatio = (float)image.Width / image.Height;

            int width;
            int height;

            // When the control is proportionally wider than the logo, height is the limiting side.
            // Example: a 600x200 logo (ratio 3) in a 400x100 control (ratio 4) gives height 100,
            // width 300, x 50 and y 0.
            if ((float)this.Width / this.Height > logoAspectRatio)
            {
                height = this.Height;
                width = (int)(height * logoAspectRatio);
            }
            else
            {
                width = this.Width;
                height = (int)(width / logoAspectRatio);
            }

            // Integer division centres the logo and drops half a pixel when the leftover space is
            // odd.
            int x = (this.Width - width) / 2;
            int y = (this.Height - height) / 2;
            
            Rectangle destRect = new(x, y, width, height);

            g.DrawImage(image, destRect);
        }
    }
}
