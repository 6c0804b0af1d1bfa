/*
 * Draws a speed dial with SkiaSharp: concentric filled discs, a triangular needle, and 21 ticks
 * spread over a 200-degree sweep. Setting CurrentNum or MaxNum invalidates the surface, which
 * raises PaintSurface and reruns DrawSpeed from scratch with the current values. The needle angle
 * is the ratio CurrentNum / MaxNum mapped onto the sweep, capped at the end of the sweep.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using Xamarin.Forms;

namespace WristBall
{
    public class SpeedGauge : SKCanvasView
    {
        private float minNum = 0;
        private float maxNum = 1000f;
        /// <summary>
        /// The setter redraws only when the value actually changes, whereas MaxNum redraws on every
        /// assignment.
        /// </summary>
        public float CurrentNum
        {
            get => _currentNum;
            set
            {
                if (CurrentNum != value)
                {
                    _currentNum = value;
                    InvalidateSurface();
                }
            }
        }

        /// <summary>
        /// The default of 50 with the default maximum of 1000 gives a ratio of 0.05 and a needle
        /// angle of exactly 0 degrees, so the needle points straight left.
        /// </summary>
        private float _currentNum = 50f;

        public float MaxNum { get => maxNum; set { maxNum = value; InvalidateSurface(); } }
        public float MinNum => minNum;

        public SpeedGauge() : base()
        {
            PaintSurface += DrawSpeed;
        }

        private void DrawSpeed(object sender, SKPaintSurfaceEventArgs args)
        {
            double w = Width;
            double h = Height;
            // The dial centre is horizontally centred and 50 units above the bottom edge. The
            // radius is the smaller of half the width and that height, minus 8, so the dial fits
            // in both directions.
            var ox = (float)w / 2f;
            var oy = (float)h - 50;
            var radius = (float)(Math.Min(w / 2f, oy) - 8f);

            SKCanvas canvas = args.Surface.Canvas;

            // The paint keeps the default fill style, so each DrawCircle below paints a solid
            // disc. Smaller discs drawn over larger ones leave rings 2 and 6 units wide, and the
            // drawing order matters because later discs cover earlier ones.
            SKPaint paint = new SKPaint()
            {
                Color = new SKColor(0xFF888888),
                StrokeWidth = 2
            };

            paint.FilterQuality = SKFilterQuality.High;
            paint.IsAntialias = true;
            paint.IsDither = true;
            paint.StrokeWidth = 2;

            canvas.DrawCircle(ox, oy, radius, paint);
            paint.Color = new SKColor(0xFFFFFFFF);
            canvas.DrawCircle(ox, oy, radius - 2f, paint);

            var r = radius - 8;
            paint.Color = new SKColor(0xFFB2B2B2);
            canvas.DrawCircle(ox, oy, r, paint);

            paint.Color = new SKColor(0xFFE8E8E8);
            canvas.DrawCircle(ox, oy, 30f, paint);

            var rIn = 15f;


            paint.Color = new SKColor(0xFFD31918);
            canvas.DrawCircle(ox, oy, rIn, paint);


            var needleWidth = 5f; //指针宽度  
            var needleLength = 80f;//指针长度  
            var startDegree = -10f; //起始角度  
            // With a start of -10 degrees the sweep is 180 + 20 = 200 degrees and ends at 190, so
            // the scale dips 10 degrees below horizontal on both sides.
            var rotateAngle = 180 + -2 * startDegree; //指针旋转角度  
            //指针的当前角度  
            var currentRatio = Math.Min(_currentNum / maxNum, 1f);
            // Example: CurrentNum 500 with MaxNum 1000 gives a ratio of 0.5 and an angle of -10 +
            // 100 = 90, pointing straight up; any value above MaxNum stays at 190.
            var currentRotateAngle = startDegree + rotateAngle * currentRatio;
            var radian = (90 - currentRotateAngle) * Math.PI / 180;
            //终点坐标，相对于圆心的坐标  

            var dx = (float)Math.Cos(radian) * needleWidth;
            var dy = (float)Math.Sin(radian) * needleWidth;

            Point p = posOfAngle(currentRotateAngle, needleLength);

            var pointX = (float)p.X;
            var pointY = (float)p.Y;

            SKPath needlePath = new SKPath();

            needlePath.AddPoly(new SKPoint[]{
                        new SKPoint(ox-pointX,oy- pointY),
                        new SKPoint(ox+dx,oy-dy),
                        new SKPoint(ox-dx,oy+dy)
                    }, true);
            // The needle uses the same colour as the hub disc, and the smaller disc drawn next
            // covers its base at the centre.
            canvas.DrawPath(needlePath, paint);
            needlePath.Dispose();

            paint.Color = new SKColor(0xFFE8E8E8);
            canvas.DrawCircle(ox, oy, rIn - 3f, paint);

            var scaleSize = 20;

            // Ticks start 10 units inside the inner ring.
            var l = r - 10;

            var fontColor = new SKColor(0xFF5F616E);

            var fontColorWhite = new SKColor(0xFFFFFFFF);

            var fontSize = 18f;

            //刻度  
            for (int i = 0; i <= scaleSize; i++)
            {

                bool longTick = (i % 2 == 0);

                paint.Color = longTick ? fontColor : fontColorWhite;
                paint.StrokeWidth = longTick ? 6f : 1f;
                // The 21 ticks sit 200 / 20 = 10 degrees apart, from -10 to 190. Even indices are
                // long (18 units long, 6 wide) and odd ones are short (10 units long, 1 wide).
                var degree = i * (rotateAngle / (scaleSize * 1.0f)) + startDegree;

                var sPoint = posOfAngle(degree, l);
                var ePoint = posOfAngle(degree, l - (longTick ? 18f : 10f));
                canvas.DrawLine(ox - (float)sPoint.X, oy - (float)sPoint.Y
                    , ox - (float)ePoint.X, oy - (float)ePoint.Y, paint);

                if (longTick)
                {


                    // Labels sit 16 units inward from the inner end of each long tick and show the
                    // tick index, 0 to 20 in steps of 2. Shifting them left by half the font size
                    // and down by 3 roughly centres the text on that point.
                    var tl = l - 18f - 16;

                    var p2 = posOfAngle(degree, tl);
                    var x = ox - (float)p2.X;
                    var y = oy - (float)p2.Y;
                    x -= fontSize / 2f;
                    y += 3f;
                    paint.Color = new SKColor(0xFFFFFFFF);
                    paint.TextSize = fontSize;
                    drawText(canvas, paint, $"{i}", new SKPoint(x, y));

                }
            }
            paint.Dispose();
        }
        private void drawText(SKCanvas canvas, SKPaint paint, string text, SKPoint offset)
        {
            canvas.DrawText(text, offset, paint);
        }

        /// <summary>
        /// Returns the x and y offset for an angle in degrees. Callers subtract it from the centre,
        /// so on screen 0 degrees points left and 90 degrees points up, because y grows downward.
        /// </summary>
        private Point posOfAngle(float angle, float length)
        {
            var radian = angle * Math.PI / 180;
            var x = Math.Cos(radian) * length;
            var y = Math.Sin(radian) * length;
            return new Point(x, y);
        }

    }
}
