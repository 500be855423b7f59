// Stand-in for Un4seen.Bass.Misc.Visuals (Bass.Net, which no registry serves): draws the channel's
// current samples as bars (of several shapes, with peaks) or as a wave, in the given colours. It
// makes no FFT: a bar is the loudest sample of its share of the samples.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Un4seen.Bass.Misc
{
    public class Visuals
    {
        private enum Shape { Bar, Ellipse, Dot, Wave }

        private float[] peaks = new float[0];

        public void ClearPeaks()
        {
            peaks = new float[0];
        }

        public Bitmap CreateSpectrum(int channel, int width, int height, Color color1, Color color2, Color background, bool linear, bool fullSpectrum, bool highQuality)
        {
            // Every method here ignores linear, fullSpectrum and highQuality. In Bass.Net they
            // change how the FFT bars are scaled and drawn.
            return Draw(channel, width, height, color1, color2, Color.Empty, background, 1, 0, Shape.Bar);
        }

        public Bitmap CreateSpectrumLine(int channel, int width, int height, Color color1, Color color2, Color background, int linewidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, linewidth, distance, Shape.Bar);
        }

        public Bitmap CreateSpectrumEllipse(int channel, int width, int height, Color color1, Color color2, Color background, int linewidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, linewidth, distance, Shape.Ellipse);
        }

        public Bitmap CreateSpectrumDot(int channel, int width, int height, Color color1, Color color2, Color background, int dotwidth, int distance, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, dotwidth, distance, Shape.Dot);
        }

        public Bitmap CreateSpectrumLinePeak(int channel, int width, int height, Color color1, Color color2, Color color3, Color background, int linewidth, int peakwidth, int distance, int peakdelay, bool linear, bool fullSpectrum, bool highQuality)
        {
            // peakwidth and peakdelay are ignored: each peak mark is 2 pixels high and falls 0.02
            // of full height per call with no hold. Bass.Net draws the mark peakwidth high and
            // holds it for peakdelay.
            return Draw(channel, width, height, color1, color2, color3, background, linewidth, distance, Shape.Bar);
        }

        public Bitmap CreateSpectrumWave(int channel, int width, int height, Color color1, Color color2, Color background, int linewidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, linewidth, 0, Shape.Wave);
        }

        public Bitmap CreateSpectrumBean(int channel, int width, int height, Color color1, Color color2, Color background, int beanwidth, bool linear, bool fullSpectrum, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, beanwidth, beanwidth, Shape.Dot);
        }

        public Bitmap CreateWaveForm(int channel, int width, int height, Color color1, Color color2, Color color3, Color background, int linewidth, bool fullSpectrum, bool mono, bool highQuality)
        {
            return Draw(channel, width, height, color1, color2, Color.Empty, background, linewidth, 0, Shape.Wave);
        }

        /// <summary>Null when the channel has no samples to show.</summary>
        private Bitmap Draw(int channel, int width, int height, Color color1, Color color2, Color peakColor, Color background, int lineWidth, int distance, Shape shape)
        {
            float[] samples = new float[2048];
            int count = Bass.BASS_ChannelGetData(channel, samples, samples.Length * 4) / 4;
            if (count <= 0 || width <= 0 || height <= 0)
                return null;
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, width, height), color2, color1, LinearGradientMode.Vertical))
            using (Pen pen = new Pen(brush, Math.Max(1, lineWidth)))
            {
                if (background != Color.Empty)
                    g.Clear(background);
                if (shape == Shape.Wave)
                {
                    PointF[] points = new PointF[Math.Min(count, width)];
                    for (int i = 0; i < points.Length; i++)
                        points[i] = new PointF(i * (width - 1f) / Math.Max(1, points.Length - 1), height / 2f * (1 - samples[i * count / points.Length]));
                    if (points.Length > 1)
                        g.DrawLines(pen, points);
                    return bitmap;
                }
                int step = Math.Max(1, lineWidth + distance);
                int bars = Math.Max(1, width / step);
                if (peaks.Length != bars)
                    peaks = new float[bars];
                for (int bar = 0; bar < bars; bar++)
                {
                    float level = 0;
                    for (int i = bar * count / bars; i < (bar + 1) * count / bars; i++)
                        level = Math.Max(level, Math.Abs(samples[i]));
                    int top = (int)(height * (1 - Math.Min(1, level)));
                    Rectangle area = new Rectangle(bar * step, top, Math.Max(1, lineWidth), height - top);
                    if (shape == Shape.Ellipse)
                        g.FillEllipse(brush, area);
                    else if (shape == Shape.Dot)
                        for (int y = height - lineWidth; y >= top; y -= step)
                            g.FillRectangle(brush, area.X, y, area.Width, Math.Max(1, lineWidth));
                    else
                        g.FillRectangle(brush, area);
                    peaks[bar] = Math.Max(level, peaks[bar] - 0.02f);
                    if (peakColor != Color.Empty)
                        using (SolidBrush peak = new SolidBrush(peakColor))
                            g.FillRectangle(peak, area.X, (int)(height * (1 - Math.Min(1, peaks[bar]))), area.Width, 2);
                }
            }
            return bitmap;
        }
    }
}
