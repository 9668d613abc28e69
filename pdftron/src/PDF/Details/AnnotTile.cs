using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace pdftron.PDF.Details
{
    public partial class AnnotTile : IDisposable
    {
        /// <summary>
        /// Width of image (actual size in pixels), when displayed, image will be zoomed to current scale
        /// </summary>
        public uint Width;
        /// <summary>
        /// Height of image (actual size in pixels), should be same as Width
        /// </summary>
        public uint Height;
        /// <summary>
        /// Stride = width of annotation - padding
        /// </summary>
        public uint Stride;
        /// <summary>
        /// Page number on which annotation exists
        /// </summary>
        public uint PageNum;
        /// <summary>
        /// x-coordinate of annotation buffer, relative to the page in page coordinates
        /// </summary>
        public ulong XPageLoc;
        /// <summary>
        /// y-coordinate of annotation buffer, relative to the page in page coordinates
        /// </summary>
        public ulong YPageLoc;
        /// <summary>
        /// The local index of the annotation on the current page
        /// </summary>
        public uint Index;
        /// <summary>
        /// x position in page units from origin
        /// </summary>
        public long XInPage;
        /// <summary>
        /// y position in page units from origin
        /// </summary>
        public long YInPage;
        /// <summary>
        /// If true, will display when latest display list is drawn
        /// </summary>
        public bool IsValid;
        /// <summary>
        /// If true, the tile is no longer visible and will not be drawn when next display list is rendered
        /// </summary>
        public bool IsRemoved;
        /// <summary>The type of this tile. Two types are currently supported: Bitmap and Raster</summary>
        public int TileType;
        /// <summary>
        /// The unique, non-zero key that identifies this annotation
        /// </summary>
        public ulong Key;
        public int XOffset;
        public int YOffset;

        /// <summary>The vector data</summary>
        private string mVectorData;

        /// <summary>If true, this is a vector graphic</summary>
        private bool mIsVectorImage;

        /// <summary>The UIElement containing the vector image, or the pixel map containing the bitmap image</summary>
        private Viewbox mVisualElement;

        /// <summary>The memory stream holding the raw svg screen memory</summary>
        private MemoryStream mMemBufferStream;

        /// <summary>The tile manager controlling this tile</summary>
        private AnnotManager mParent;

        /// <summary>True when the parent TilingPage is set to use multiply blending</summary>
        private bool mIsMultiplyBlend;

        /// <summary>Thread synchronization object</summary>
        private Mutex mSync;

        /// <summary>Container for SVG code for each annotation</summary>
        public string VectorData 
        { 
            get 
            { 
                return mVectorData; 
            } 
        }

        /// <summary>Top-left position of Annotation, accounting for offset</summary>
        public long EffectiveX
        {
            get
            {
                return mIsVectorImage ? XInPage : (XOffset + XInPage);
            }
        }
        /// <summary>Top-left position of Annotation, accounting for offset</summary>
        public long EffectiveY
        {
            get
            {
                return mIsVectorImage ? YInPage : (YOffset + YInPage);
            }
        }

        /// <summary>True when a vector graphic has been assigned to this tile for rendering or rendering</summary>
        public bool IsVectorImage { [return: MarshalAs(UnmanagedType.U1)] get { return mIsVectorImage; } }

        /// <summary>True if any visual element representing this tile is currently attached to the visual tree.</summary>
        public bool IsAttached { [return: MarshalAs(UnmanagedType.U1)] get { return mVisualElement != null && mVisualElement.Parent != null; } }

        /// <summary>The visual element containing the rendered output for this annotation</summary>
        public Viewbox VisualElement { get { return mVisualElement; } }

        /// <summary>
        /// Simple annotation description for debugging
        /// </summary>
        public string Description
        {
            get
            {
                return string.Format("<Annot {0}_{1} ({2} x {3}) @({4},{5}) Off({6},{7}) {8} VAL={9} {10} />",
                    PageNum, Index, Width, Height, XInPage, YInPage, XOffset, YOffset, (mVisualElement != null && !(mVisualElement.Parent == null)) ? "|-|" : "*-|",
                    (IsValid) ? "[Y]" : "[N]", mIsVectorImage ? "[VEC]" : "[BMP]");
            }
        }

        public bool IsMultiplyBlended { [return: MarshalAs(UnmanagedType.U1)] get { return mIsMultiplyBlend; } }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="width">See comments on field <see cref="Width"/></param>
        /// <param name="height">See comments on field <see cref="Height"/></param>
        /// <param name="stride">See comments on field <see cref="Stride"/></param>
        /// <param name="page_num">See comments on field <see cref="PageNum"/></param>
        /// <param name="annot_index">See comments on field <see cref="Index"/></param>
        /// <param name="annot_key">A unique non-zero value that identifies this annotation</param>
        /// <param name="x_in_page">See comments on field <see cref="XInPage"/></param>
        /// <param name="y_in_page">See comments on field <see cref="YInPage"/></param>
        /// <param name="parent">The <see cref="AnnotManager"/> managing this tile</param>
        /// <param name="syncMutex">The state preservation object shared by all annotations managed by the TilingPage</param>
        public AnnotTile(uint width, uint height, uint stride, uint page_num, uint annot_index, long annot_key, int x_offset,
            int y_offset, long x_in_page, long y_in_page, int tilesRemaining, AnnotManager parent, Mutex syncMutex)
        {
            mParent = parent;
            mSync = syncMutex;

            Width = width;
            Height = height;
            PageNum = page_num;
            Index = annot_index;
            XInPage = x_in_page;
            YInPage = y_in_page;
            IsValid = false;
            Stride = stride;
            Key = (ulong)annot_key;
            XOffset = x_offset;
            YOffset = y_offset;

            mVectorData = null;
            mIsVectorImage = false;
            IsRemoved = false;
            mIsRendering = false;
        }

        public void Draw()
        {
            if (!IsRemoved)
            {
                if (mIsVectorImage)
                {
                    RenderVector(-1, -1, -1, -1);
                }
                else
                {
                    RenderBitmap();
                }
                Attach();
            }
        }

        private delegate void VoidDelegate();
        private void fct()
        {
            Cleanup();
        }

        /// <summary>
        /// Converts the raw buffer into a Bitmap object and assigns it to the tile for
        /// use when rendering
        /// </summary>
        internal void RenderBitmap()
        {
            mSync.WaitOne();
            mIsRendering = true;
            try
            {
                // Any return from inside this try still passes through the finally below, so the
                // mutex taken above is always released. Once the parent viewer is disposed,
                // nothing new is built.
                if (mParent.Parent.IsDisposed())
                {
                    return;
                }

                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                image.Width = Width;
                image.Height = Height;
                image.Source = CreateBitmapSource();
                image.ClipToBounds = true;
                // No dump check here due to serious performance issue.
                if (image.Source != null)
                {
                    image.SnapsToDevicePixels = true;
                    image.UseLayoutRounding = true;
                    // If multiply blending to back is required and
                    // GPU/shaders are not active, use 50% opacity so
                    // colors are not washed out
                    if (mIsMultiplyBlend && !mParent.IsMultiplyBlendingSupported)
                    {
                        image.Opacity = 0.5;
                    }
                    Viewbox element = new Viewbox();
                    element.Child = image;
                    element.StretchDirection = StretchDirection.Both;
                    element.Stretch = Stretch.Fill;
                    element.Width = Width;
                    element.Height = Height;
                    element.ClipToBounds = true;
                    // SetVisualElement detaches the old element while this thread holds mSync. It
                    // can wait on mSync again because a Mutex may be re-acquired by the thread
                    // that owns it.
                    SetVisualElement(element);
                    // The blend is set up after SetVisualElement because MultiplyBlend applies the
                    // effect to mVisualElement, which must already be the new element.
                    if (mIsMultiplyBlend)
                    {
                        MultiplyBlend();
                    }
                }
            }
            catch (Exception e)// ignore this exception since if this exception is thrown then something wrong with client data.
            {
                System.Diagnostics.Debug.WriteLine("Error in AnnotTile.RenderBitmap call");
                System.Diagnostics.Debug.WriteLine(e.Message);
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }
            finally
            {
                // The mutex is released before the flag is cleared. Another thread can therefore
                // take the mutex and begin rendering while mIsRendering is still true.
                mSync.ReleaseMutex();
                mIsRendering = false;
            }
        }

        /// <summary>
        /// Converts the raw buffer into an SVG object (in WPF this is a Canvas)
        /// containing the vector graphic and assigns it to the tile for use when
        /// rendering. Scaling vector is the same as scaling current zoom
        /// </summary>
        internal void RenderVector(double xScale, double yScale, double strokeScaleX, double strokeScaleY)
        {
            Exception err = null;
            mSync.WaitOne();
            mIsRendering = true;
            try
            {
                if (mParent.Parent.IsDisposed())
                {
                    return;
                }
                var page = mParent.Parent.GetTilingPage(this.PageNum);
                var m_doc = mParent;
                // A negative argument means "follow the viewer". The scale then becomes Zoom
                // divided by PixelsPerUnitWidth. For example, zoom 2.0 with 1.0 pixels per unit
                // gives 2.0 for every axis left negative. Zero is a valid explicit scale, because
                // only values below zero fall back.
                var dpiScale = m_doc.Parent.PixelsPerUnitWidth;
                var autoScale = m_doc.Parent.Zoom / dpiScale;
                var tileData = this.mVectorData;
                var loader = new SVGParser(tileData);
                double xs, ys, sxs, sys;
                if (xScale >= 0)
                    xs = xScale;
                else xs = autoScale;
                if (yScale >= 0)
                    ys = yScale;
                else ys = autoScale;
                if (strokeScaleX >= 0)
                    sxs = strokeScaleX;
                else sxs = autoScale;
                if (strokeScaleY >= 0)
                    sys = strokeScaleY;
                else sys = autoScale;
                // The stroke scales are passed apart from the geometry scales. This lets a caller
                // scale the shapes without thickening the lines, or the reverse.
                Grid canvas = loader.Draw(xs, ys, sxs, sys);

                Viewbox element = new Viewbox();
                element.Stretch = Stretch.Fill;
                element.StretchDirection = StretchDirection.Both;
                element.Width = Width;
                element.Height = Height;
                element.ClipToBounds = true;
                element.Child = canvas;
                // The grid gets the same size as the Viewbox. With Stretch.Fill, the drawing then
                // maps one to one onto the tile's Width by Height.
                canvas.SetValue(Canvas.WidthProperty, element.Width);
                canvas.SetValue(Canvas.HeightProperty, element.Height);
                SetVisualElement(element);
                if (mIsMultiplyBlend)
                {
                    MultiplyBlend();
                }
            }
            catch (Exception e)
            {
                err = e;
                System.Diagnostics.Debug.WriteLine("Error in AnnotTile.RenderVector call");
                System.Diagnostics.Debug.WriteLine(err.Message);
                System.Diagnostics.Debug.WriteLine(err.StackTrace);
            }
            finally
            {
                mSync.ReleaseMutex();
                mIsRendering = false;
            }
        }

        internal void RenderVector()
        {
            RenderVector(-1, -1, -1, -1);
        }

        /// <summary>
        /// Detaches the visual element representing this annotation's output
        /// from its parent whether it be a WPF or Silverlight Canvas object's
        /// child list
        /// </summary>
        internal void Detach()
        {
            mSync.WaitOne();
            try
            {
                // Every check here guards the cast and the removal below. An element that was
                // never attached, or is already detached, is left alone.
                if (mVisualElement != null && mVisualElement.Parent != null && mVisualElement.Dispatcher != null)
                {
                    if (mVisualElement.Dispatcher.CheckAccess())
                    {
                        Canvas annotationHost = (Canvas)mVisualElement.Parent;
                        if (annotationHost != null)
                        {
                            annotationHost.Children.Remove(mVisualElement);
                        }
                    }
                    else
                    {
                        // Off the UI thread, Detach queues the removal of the current element and
                        // returns at once. The removal happens later, after this call has released
                        // mSync, so the element may still be attached when this method returns.
                        Viewbox element = mVisualElement;
                        element.Dispatcher.BeginInvoke(new VoidDelegate(delegate
                        {
                            Canvas host = element.Parent as Canvas;
                            if (host != null)
                            {
                                host.Children.Remove(element);
                            }
                        }), DispatcherPriority.Normal, new object[0]);
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(@"Error detaching annotation tile.");
                System.Diagnostics.Debug.WriteLine(e.Message);
                System.Diagnostics.Debug.WriteLine(e.StackTrace);
            }
            finally
            {
                mSync.ReleaseMutex();
            }
        }

        /// <summary>
        /// Attaches the visual element representing this annotation's
        /// output to the appropriate parent (tile host canvas).
        /// </summary>
        internal void Attach()
        {
            if (mVisualElement != null)
            {
                // Visual tree changes must run on the viewer's dispatcher thread. Calls from other
                // threads are queued and this call returns before the element is attached.
                if (mParent.Parent.Dispatcher.CheckAccess())
                {
                    System.Windows.Controls.Canvas host = mParent.Parent.GetTilingPage(this.PageNum).AnnotationHost;
                    // An element can have only one logical parent. If it still sits on another
                    // page's host, it is removed first, or Children.Add would throw.
                    if (mVisualElement.Parent != null && (Canvas)mVisualElement.Parent != host)
                    {
                        Debug.WriteLine("Attach: Annot{0}_{1} - Detach before attach...", PageNum, Index);
                        Detach();
                    }
                    SetPosition();
                    // Attach can run many times for the same tile. The Contains check stops a
                    // duplicate Add, but the position and z-order are still refreshed each time.
                    if (!host.Children.Contains(mVisualElement))
                    {
                        host.Children.Add(mVisualElement);
                        mVisualElement.Name = "Annot" + PageNum + "_" + Index;
                    }
                    // The z-order is one above the local index. Annotation 0 gets 1, annotation 3
                    // gets 4, so later annotations draw over earlier ones and all sit above
                    // children left at the default of 0.
                    System.Windows.Controls.Panel.SetZIndex(mVisualElement, (int)Index + 1);
                }
                else
                    mParent.Parent.Dispatcher.BeginInvoke(new VoidDelegate(Attach), DispatcherPriority.Normal, new object[0]);
            }
        }
        
        /// <summary>
        /// Add annot bytes to a memory stream that can be turned into an SVG container for display. These
        /// bytes have been rendered to a memory buffer of a prescribed size, which means the string will
        /// be null terminated to fit the buffer size
        /// </summary>
        /// <param name="buf">Pointer to the raw annot svg/buffer</param>
        /// <param name="length">Width * Height</param>
        internal unsafe void PopulateMemStream(sbyte* buf, uint length)
        {
            // If the MemoryStream was at some point assigned then prepare it for reuse
            // otherwise populating the raw tile data is going to start the memory in
            // the buffer at wherever the last SVG data ended.
            if (mMemBufferStream != null)
            {
                // Writing starts again at offset 0, and the length is forced to exactly length
                // bytes. Bytes from a longer earlier buffer therefore never trail the new data.
                // For example, a 100-byte buffer followed by a 60-byte one leaves a 60-byte
                // stream.
                mMemBufferStream.Seek(0, SeekOrigin.Begin);
                long mStreamLength = length;
                if (mMemBufferStream.Length != mStreamLength)
                {
                    mMemBufferStream.SetLength(mStreamLength);
                }
            }
            else
            {
                mMemBufferStream = new MemoryStream();
            }
            try
            {
                // If a write fails, the stream keeps whatever bytes were copied before the
                // failure. The error is only logged.
                for (uint i = 0; i < length; i++)
                {
                    mMemBufferStream.WriteByte((byte)buf[i]);
                }
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                Debug.WriteLine(e.StackTrace);
            }
            // New bytes make the current display stale. The tile is marked invalid until it is
            // rendered again.
            this.IsValid = false;
        }

        /// <summary>
        /// Update the size of this tile on the screen, with prescribed width, height,
        /// and X, Y offsets. This member is generally called by the hosting tiling page
        /// </summary>
        /// <param name="width">The width in pixels of the annotation tile (not cumulative)</param>
        /// <param name="height">The height in pixels of the annotation tile (not cumulative)</param>
        /// <param name="x_in_page">The x-position of the annotation in page coordinates</param>
        /// <param name="y_in_page">The y-position of the annotation in page coordinates</param>
        /// <param name="x_offset">The offset (width) of this annotation if the last annotation was not flush with
        /// the left border of the tile</param>
        /// <param name="y_offset">The offset (height) of this annotation if the last annotation was not flush with
        /// the top border of the tile</param>
        internal void ModifyDimensions(uint width, uint height, double x_in_page, double y_in_page, uint x_offset, uint y_offset)
        {
            mSync.WaitOne();
            try
            {
                XOffset = (int)x_offset;
                YOffset = (int)y_offset;
                Width = width;
                Height = height;

                // No dump check here due to serious performance issue.
                long xInPage = 0, yInPage = 0;
                // Negative page positions are clamped to 0, and positive ones are truncated rather
                // than rounded. For example, -3.2 becomes 0 and 12.7 becomes 12.
                xInPage = (x_in_page < 0.0 ? 0 : (long)x_in_page);
                yInPage = (y_in_page < 0.0 ? 0 : (long)y_in_page);
                XInPage = xInPage;
                YInPage = yInPage;

                // This dereferences mVisualElement with no null check. A tile that was never
                // rendered ends up in the catch below, after its fields have already been updated.
                mVisualElement.Width = (double)width;
                mVisualElement.Height = (double)height;

                // No dump check here due to serious performance issue.
                if (mParent.Parent.GetTilingPage(this.PageNum).AnnotationHost == mVisualElement.Parent)
                {
                    SetPosition();
                    if (mIsMultiplyBlend)
                    {
                        // The background brush's view rectangle depends on the position and size
                        // just changed, so the blend must be rebuilt.
                        MultiplyBlend();
                    }
                }
                else
                {
                    Debug.WriteLine("The Annotation host canvas may no longer be valid.");
                }
            }
            catch (Exception e)// ignore this exception since if this exception is thrown something wrong with client data.
            {
                // This can happen if the client sends an invalid x/y for the annotation. Because of this, simply log
                // and carry on.
                Debug.WriteLine("Error setting zoomed dimensions for Annot{0}_{1} at ({2}, {3}) Xoff={4} Yoff={5}", PageNum, Index, XInPage, YInPage, XOffset, YOffset);
                Debug.WriteLine(e.Message);
                Debug.WriteLine(e.StackTrace);
                Debug.WriteLine(Description);
            }
            finally
            {
                mSync.ReleaseMutex();
            }
        }

        /// <summary>
        /// Populates a stringbuilder with raw SVG code so that it can be parsed into a visual
        /// tree and rendered to the screen. This is called when the vector graphic is shown or
        /// until the annotation changes and the tile needs to be rendered.
        /// </summary>
        internal void PopulateVectorData()
        {
            // Without a populated stream, the call does nothing, and the tile keeps its previous
            // vector data and type.
            if (mMemBufferStream != null)
            {
                var sb = new StringBuilder();
                mMemBufferStream.Seek(0, SeekOrigin.Begin);
                uint i = 0;
                // Each byte becomes one char, so only single-byte text comes through unchanged.
                // Reading stops at the first zero byte, because the buffer is zero-terminated
                // within its fixed size.
                if (0 < mMemBufferStream.Length)
                {
                    do
                    {
                        byte c = (byte)mMemBufferStream.ReadByte();
                        if (c == 0)
                        {
                            break;
                        }
                        sb.Append((char)c);
                        ++i;
                    }
                    while (i < mMemBufferStream.Length);
                }
                mVectorData = sb.ToString();
                // For vector data, the offsets carry the drawing's size. They become Width and
                // Height, and the offsets are zeroed. This is why EffectiveX, EffectiveY and
                // SetPosition ignore the offsets when mIsVectorImage is set.
                this.Width = (uint)this.XOffset;
                this.XOffset = 0;
                this.Height = (uint)this.YOffset;
                this.YOffset = 0;
                mIsVectorImage = true;
            }
        }

        /// <summary>
        /// Sets the element containing the WPF or Silverlight annotation and can be either
        /// a pixelmap or canvas disposing of the old child if necessary.
        /// </summary>
        /// <param name="element">Either a Canvas or BitmapSource object</param>
        internal void SetVisualElement(Viewbox element)
        {
            if (mVisualElement != element)
            {
                // Only an element that is still attached needs detaching. An unattached old
                // element is simply replaced.
                if (mVisualElement != null && mVisualElement.Parent != null)
                {
                    Detach();
                    mVisualElement = null;
                }
                mVisualElement = element;
            }
        }

        /// <summary>
        /// Adjust the scale of the visual element on-screen manually using the specified
        /// width and height and delta X and Y. The scale will be changed in addition to
        /// the current zoom value.
        /// </summary>
        /// <param name="width">The new width of the annotation tile</param>
        /// <param name="height">The new height of the annotation tile</param>
        /// <param name="deltaX">The amount the top-left position should be adjusted by
        /// in the X-direction</param>
        /// <param name="deltaY">The amount the top-left position should be adjusted by
        /// in the Y-direction</param>
        internal void Resize(double width, double height, double deltaX, double deltaY)
        {
            mSync.WaitOne();
            try
            {
                // A removed tile is never resized. The return still releases the mutex through the
                // finally.
                if (IsRemoved)
                {
                    return;
                }
                // These ratios are computed from the current element size. A zero current size
                // gives infinity here rather than an exception.
                double scaleX = width / mVisualElement.Width;
                double scaleY = height / mVisualElement.Height;
                // The new position is rounded to the nearest whole page unit, with halves going to
                // the even neighbour. For example, 2.5 becomes 2 and 3.5 becomes 4. The width and
                // height are truncated by the uint casts.
                ModifyDimensions((uint)width, (uint)height,
                    Math.Round(XInPage + deltaX, 0, MidpointRounding.ToEven),
                    Math.Round(YInPage + deltaY, 0, MidpointRounding.ToEven),
                    (uint)XOffset, (uint)YOffset);
            }
            catch (Exception e)// ignore this exception since if this exception is thrown then something wrong with client data.
            {
                Debug.WriteLine("Error in AnnotTile.Resize call");
                Debug.WriteLine(e.Message);
                Debug.WriteLine(e.StackTrace);
            }
            finally
            {
                mSync.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reset the flag that indicates whether the current annotation is a vector image type. Note
        /// that the annotation could contain both vector and bitmap data.
        /// </summary>
        internal void ResetAnnotTileType()
        {
            mIsVectorImage = false;
        }

        /// <summary>
        /// Rendered image will undergo multiply blending with back buffer
        /// </summary>
        /// <param name="multiply">If true, multiply blend the visual element
        /// with the back buffer</param>
        internal void SetMultiplyBlend([MarshalAs(UnmanagedType.U1)] bool multiply)
        {
            mIsMultiplyBlend = multiply;
        }

        /// <summary>
        /// Positions the visual element on the screen by adding X and Y offsets to the XInPage
        /// and YInPage fields. Top-left corner of an annotation should inherit it's parent's
        /// top left corner
        /// </summary>
        internal void SetPosition()
        {
            if (mVisualElement != null)
            {
                // This gives the same result as EffectiveX and EffectiveY. The offset is added
                // only for bitmap tiles.
                mVisualElement.SetValue(Canvas.LeftProperty, (double)((this.mIsVectorImage ? XInPage : XOffset + XInPage)));
                mVisualElement.SetValue(Canvas.TopProperty, (double)((this.mIsVectorImage ? YInPage : YOffset + YInPage)));
            }
        }

        /// <summary>
        /// Deallocates and disposes of resources allocated and held by this annotation tile.
        /// </summary>
        internal void Cleanup()
        {
            if (mMemBufferStream != null)
            {
                try
                {
                    mMemBufferStream.Close();
                }
                catch (Exception)
                {
                }
                mMemBufferStream = null;
            }
            // The stream is released before the detach. After this, mParent is null, so any later
            // render, attach or resize on this tile throws.
            Detach();
            mVisualElement = null;
            mParent = null;
        }
        #region Synchronization Routines
        /// <summary>
        /// If the annotation is rendering
        /// </summary>
        private bool mIsRendering;
        private void Lock()
        {
            mSync.WaitOne();
        }

        private void Unlock()
        {
            mSync.ReleaseMutex();
        }
        #endregion

        #region Multiply Blend/Shaders/Colors
        private VisualBrush GetBackgroundBrush(Visual background)
        {
            VisualBrush brush = new VisualBrush(background);
            // The Rect takes its horizontal position first. This call therefore passes the X
            // position (held in yOff) first and the Y position (held in xOff) second. The brush
            // shows the part of the page host lying under this tile.
            long xOff = (this.mIsVectorImage) ? this.YInPage : this.YOffset + this.YInPage;
            long yOff = (this.mIsVectorImage) ? this.XInPage : this.XOffset + this.XInPage;
            brush.Viewbox = new System.Windows.Rect(yOff, xOff, Width, Height);
            brush.ViewboxUnits = BrushMappingMode.Absolute;
            brush.Stretch = Stretch.Fill;
            // The sampled area is mapped onto a viewport the size of the tile, so page pixels line
            // up with annotation pixels during the blend.
            brush.Viewport = new System.Windows.Rect(0, 0, Width, Height);
            brush.ViewportUnits = BrushMappingMode.Absolute;
            brush.TileMode = TileMode.None;
            return brush;
        }

        private void MultiplyBlend()
        {
            VisualBrush background = GetBackgroundBrush(mParent.Parent.GetTilingPage(PageNum).TileHost);
            MultiplyBlend(background, mVisualElement);
        }

        private void MultiplyBlend(VisualBrush back, UIElement front)
        {
            try
            {
                // Any earlier effect is cleared first. A failed setup then never leaves an effect
                // holding a stale background.
                front.Effect = null;
                BlendEffect effect = new BlendEffect();
                effect.SetShader(mParent.MultiplyBlendPixelShader);
                effect.BlendInput = back;
                front.Effect = effect;
            }
            catch (Exception e)
            {
                front.Effect = null;
                Debug.WriteLine("Error using GPU rendering!");
                Debug.WriteLine(e.Message);
                Debug.WriteLine(e.StackTrace);
                // A single failure turns shader blending off for the whole manager. This tile and
                // every later one fall back to 50% opacity.
                mParent.IsMultiplyBlendingSupported = false;
                front.Opacity = 0.5;
            }
        }
        #endregion

        #region Disposal
        /// <summary>
        /// Disposes of resources associated with this object. This method should be called explicitly if
        /// when the Annotation should no longer be rendered and should be called along with the Tile and 
        /// AnnotManager Dispose methods
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Without disposing, nothing is released, because only managed objects are held here.
            if (disposing)
            {
                Cleanup();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
