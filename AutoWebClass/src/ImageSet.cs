/*
 * Two System.Drawing routines: SmallPic loads a picture from a path and returns a resized copy.
 * WaterMark draws the source onto a new canvas, stamps a centred caption near the bottom edge,
 * then blends a second picture into the bottom-right corner at reduced opacity. Each returns a new
 * Bitmap that the caller must dispose, and on success the source images are disposed before
 * returning. The class holds no state, so any instance serves.
 */
using System;
using System.Web;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

//命名：namespace+类名 构成一个模块的完整name space((命名空间))+“.”+class Name(类名)+“.”+属性或方法名
namespace AutoWebClass
{
    /// <summary>
    /// 图片处理函数集合
    /// </summary>
    public class ImageSet
    {
        /// <summary>
        /// ***把原图片缩放成小图片***
        /// </summary>
        /// <param name="strOldPic">原始图片路径</param>
        /// <param name="intWidth">生成小图片的宽度</param>
        /// <param name="intHeight">生成小图片的高度</param>
        public System.Drawing.Image SmallPic(string strOldPic, int intWidth, int intHeight)
        {
            System.Drawing.Bitmap Myoldimage = null;
            System.Drawing.Bitmap mynewimage = null;
            try
            {
                Myoldimage = new System.Drawing.Bitmap(strOldPic);

                int W = 0;
                int H = 0;

                // A positive width and height are used as given, which may distort the aspect
                // ratio. A zero in one is derived from the other and the original proportions, and
                // zero in both keeps the original size. Negative values match none of the four
                // cases and leave W and H at 0.
                if (intWidth > 0 && intHeight > 0)
                {
                    W = intWidth;
                    H = intHeight;
                }
                if (intWidth > 0 && intHeight == 0)
                {
                    W = intWidth;
                    // Multiplying before dividing keeps integer precision. For an 800x600 source
                    // and intWidth 200, H = 200*600/800 = 150; any fraction is truncated.
                    H = intWidth * Myoldimage.Height / Myoldimage.Width;
                }
                if (intWidth == 0 && intHeight > 0)
                {
                    H = intHeight;
                    W = intHeight * Myoldimage.Width / Myoldimage.Height;
                }
                if (intWidth == 0 && intHeight == 0)
                {
                    W = Myoldimage.Width;
                    H = Myoldimage.Height;
                }

                // The Bitmap(Image, width, height) constructor draws the original into a new
                // bitmap of that size. The result therefore outlives the disposal of Myoldimage.
                mynewimage = new System.Drawing.Bitmap(Myoldimage, W, H);

                return mynewimage;

            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // This runs on both return and exception and releases the original bitmap and its
                // file. Clearing mynewimage only drops the local reference; the returned bitmap is
                // untouched.
                if (Myoldimage != null)
                    Myoldimage.Dispose();
                Myoldimage = null;
                mynewimage = null;
            }
        }

        /// <summary>
        /// 给图片添加文字水印和图片水印
        /// </summary>
        /// <param name="rSrcImgPath">原图片路径</param>
        /// <param name="rMarkImgPath">水印图片路径</param>
        /// <param name="rMarkText">水印文字</param>
        public System.Drawing.Image WaterMark(string rSrcImgPath, string rMarkImgPath, string rMarkText)
        {


            // The source file stays open while this Image is alive, and it is disposed once the result is drawn.
            Image newimage = System.Drawing.Image.FromFile(rSrcImgPath);
            int newimageWidth = newimage.Width;
            int newimageHeght = newimage.Height;

            //建立画布
            Bitmap wimage = new Bitmap(newimageWidth, newimageHeght, PixelFormat.Format24bppRgb);
            // The canvas is 24-bit RGB with no alpha channel and a fixed 72 dpi, so any
            // transparency in the source is flattened when drawn onto it.
            wimage.SetResolution(72, 72);

            Graphics g = Graphics.FromImage(wimage);

            //载入水印图
            System.Drawing.Image WaterMarkPic = new Bitmap(rMarkImgPath);
            int Width = WaterMarkPic.Width;
            int Height = WaterMarkPic.Height;

            //设计作图的位置与高宽
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.DrawImage(newimage,
                new Rectangle(0, 0, newimageWidth, newimageHeght),
                0,
                0,
                newimageWidth,
                newimageHeght,
                GraphicsUnit.Pixel);
            //先插入水印落款字符
            int[] sizes = new int[] { 16, 14, 12, 10, 8, 6, 4 };
            Font WaterFont = null;
            SizeF crSize;
            crSize = new SizeF();
            // Sizes are tried from 16 points down to 4, keeping the first bold Arial size whose
            // measured caption is narrower than the image. If none fits, the loop ends with the
            // 4-point font and its measurement still selected.
            for (int i = 0; i < 7; i++)
            {
                WaterFont = new Font("arial", (float)sizes[i], FontStyle.Bold);
                crSize = g.MeasureString(rMarkText, WaterFont);

                if ((ushort)crSize.Width < (ushort)newimageWidth)
                    break;
            }

            int yPixlesFromButtom = (int)(newimageHeght * .05);
            float yPosittionFromBottom = newimageHeght - yPixlesFromButtom - (crSize.Height / 2);
            float xCenterOfImg = newimageWidth / 2;
            StringFormat WaterStringFormat = new StringFormat();
            WaterStringFormat.Alignment = StringAlignment.Center;
            SolidBrush semiTransBrush2 = new SolidBrush(Color.FromArgb(153, 0, 0, 0));
            // A black copy at alpha 153 of 255 is drawn one pixel right and down first, and the
            // white copy goes over it, giving a drop shadow. Reversing the order would put the
            // shadow on top.
            g.DrawString(rMarkText,
                WaterFont,
                semiTransBrush2,
                new PointF(xCenterOfImg + 1, yPosittionFromBottom + 1),
                WaterStringFormat);
            SolidBrush semiTransBrush = new SolidBrush(Color.FromArgb(153, 255, 255, 255));
            g.DrawString(rMarkText,
                WaterFont,
                semiTransBrush,
                new PointF(xCenterOfImg, yPosittionFromBottom),
                WaterStringFormat);

            //插入水印图片

            Bitmap DrawedImg = new Bitmap(wimage);
            // The captioned canvas is copied and given the source's resolution, so the result
            // keeps the original dpi instead of the canvas's 72.
            DrawedImg.SetResolution(newimage.HorizontalResolution, newimage.VerticalResolution);
            Graphics g2 = Graphics.FromImage(DrawedImg);
            //ImageAttributes 类别，包含有关在呈现时如何操作位图和图元档颜色信息。
            ImageAttributes imageAttributes = new ImageAttributes();
            ColorMap colorMap = new ColorMap();

            //透明图当中透明部分会以超绿色填满，所以我们需要处理覆盖透明部分
            colorMap.OldColor = Color.FromArgb(255, 0, 255, 0);
            colorMap.NewColor = Color.FromArgb(0, 0, 0, 0);
            ColorMap[] remapTable = { colorMap };

            imageAttributes.SetRemapTable(remapTable, ColorAdjustType.Bitmap);
            //定义 RGBA 的矩阵
            float[][] colorMatrixElements = { 
                                                new float[] {1.0f,  0.0f,  0.0f,  0.0f, 0.0f},       
                                                new float[] {0.0f,  1.0f,  0.0f,  0.0f, 0.0f},       
                                                new float[] {0.0f,  0.0f,  1.0f,  0.0f, 0.0f},       
                                                new float[] {0.0f,  0.0f,  0.0f,  0.3f, 0.0f},       
                                                new float[] {0.0f,  0.0f,  0.0f,  0.0f, 1.0f}
                                          };

            // The matrix leaves red, green and blue unchanged and multiplies alpha by 0.3, so an
            // opaque mark pixel is drawn at 30% opacity.
            ColorMatrix wmColorMatrix = new ColorMatrix(colorMatrixElements);

            imageAttributes.SetColorMatrix(wmColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            //切记，ColorMatrixFlag.Default 或ColorMatrixFlag.SkipGrays
            //ColorMatrixFlag.SkipGrays 是参数将保持影像中灰色阶的鲜明度

            //水印的宽高
            int xWatermarkWidth;
            int xWatermarkHeight;
            //缩放计算
            if (newimageWidth <= Width)
            {
                // A mark at least as wide as the photo shrinks to the photo width less 10 pixels,
                // keeping its proportions. A 300-wide photo and a 400x100 mark give 290 by
                // 290*100/400 = 72. The height is compared the same way only when the width fits;
                // otherwise the mark keeps its own size.
                xWatermarkWidth = newimageWidth - 10;
                xWatermarkHeight = (xWatermarkWidth * Height) / Width;
            }
            else if (newimageHeght <= Height)
            {
                xWatermarkHeight = newimageHeght - 10;
                xWatermarkWidth = (xWatermarkHeight * Width) / Height;
            }
            else
            {
                xWatermarkWidth = Width;
                xWatermarkHeight = Height;
            }


            // The mark's bottom-right corner stays 10 pixels inside the photo. In the 300-wide
            // example, x = 300 - 290 - 10 = 0.
            int xPosOfWm = (newimageWidth - xWatermarkWidth) - 10;
            int yPosOfWm = (newimageHeght - xWatermarkHeight) - 10;

            // The whole mark is drawn into that rectangle through imageAttributes, so the scaling,
            // the green remap and the 30% alpha apply in one pass.
            g2.DrawImage(WaterMarkPic,
                new Rectangle(xPosOfWm, yPosOfWm, xWatermarkWidth, xWatermarkHeight), //水印项预留测距
                0, //水印的图从0开始
                0,
                Width, //水印描绘长度
                Height,  //水印描绘宽度
                GraphicsUnit.Pixel,
                imageAttributes);

            // The source is disposed only now, after being drawn. The canvas, graphics and mark
            // are then released, and DrawedImg is returned for the caller to dispose.
            newimage.Dispose();
            newimage = DrawedImg;

            g.Dispose();
            wimage.Dispose();
            g2.Dispose();
            WaterMarkPic.Dispose();

            return newimage;
        }


    }
}
