/*
 * Builds WPF Path shapes from a compact path string and draws them into a clipped Grid. The string
 * mixes single-letter drawing ops with coordinate arguments and brace-delimited style properties.
 * Draw sets the geometry and stroke scales, and DoRender then calls ParseSingleOp repeatedly until
 * the input is used up. Each 'e' op ends one Path and starts the next. ParseSingleOp finds each
 * op's argument span between mIndex and mOpIndex and hands it to a segment builder or to
 * ParseProperty. The builders share native buffers for the current point, the shape start and the
 * control points, which Init allocates and Dispose frees, so construction must come before drawing
 * and disposal after.
 */
using System;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Globalization;

namespace pdftron.PDF
{
    public partial class SVGParser : System.IDisposable
    {
        /// <summary>
        /// Parses ops from the current cursor into a fresh Path until an 'e' op or the end of
        /// input, then records and returns it. Unlike DoRender, it keeps the existing
        /// mCurrentGeometry and mCurrentFigure rather than creating new ones.
        /// </summary>
        public System.Windows.Shapes.Path Parse()
        {
            mCurrentPath = GetNewPath();

            var done = false;
            if (mIndex < mInput.Length)
            {
                while (!done)
                {
                    done = ParseSingleOp();

                    // This break is required because ParseSingleOp reads mInput[mOpIndex] without
                    // a bounds check, and mIndex equals mOpIndex after every op.
                    if (mIndex >= mInput.Length)
                    {
                        break;
                    }
                }
            }

            mPaths.Add(mCurrentPath);

            return mCurrentPath;
        }

        /// <summary>
        /// Init must run first because it allocates the native buffers. The string is not parsed
        /// here but later by Parse or Draw, starting from index 0.
        /// </summary>
        public SVGParser(string buf)
        {
            Init();

            mInput = buf;
        }

        /// <summary>
        /// The scale arguments replace the stroke and geometry scales for this render. Each Path
        /// that has been parsed, including any from earlier calls that are still in mPaths, is
        /// moved into the returned Grid.
        /// </summary>
        public unsafe Grid Draw(double scaleX, double scaleY, double strokeScaleX, double strokeScaleY)
        {
            Grid grid = new Grid();
            grid.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            grid.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            grid.ClipToBounds = true;

            m_offset[0] = 0.0;
            m_offset[1] = 0.0;

            DoRender(scaleX, scaleY, strokeScaleX, strokeScaleY);

            foreach (System.Windows.Shapes.Path p in mPaths)
            {
                // A WPF element can have only one parent panel, so adding a Path still owned by an
                // earlier Grid would throw; it is detached first.
                Panel parent = p.Parent as Panel;
                if (parent != null)
                {
                    parent.Children.Remove(p);
                }
                grid.Children.Add(p);
            }

            return grid;
        }

        /// <summary>
        /// index is the first character after the op letter. Each pass consumes three coordinate
        /// pairs (first control, second control, end point), so "c" followed by twelve numbers adds
        /// two segments. The loop stops when index reaches mOpIndex, the start of the next op.
        /// </summary>
        private unsafe void ParseCubic(uint index)
        {
            do
            {
                uint returnValue = ConsumeCoordPair(index, 0);
                returnValue = ConsumeCoordPair(returnValue, 1);

                index = ConsumeCoordPair(returnValue, 2);

                // Only the first drawing segment after a move or a close records the shape start,
                // which EndPath later returns to.
                if (mNonMoveCount == 0)
                {
                    m_shape_start[0] = m_pos[0];
                    m_shape_start[1] = m_pos[1];
                }

                ++mNonMoveCount;

                // The end point in slots 4 and 5 becomes the current point for the next op.
                m_pos[0] = m_temp_coords[4];
                m_pos[1] = m_temp_coords[5];

                double* d = m_temp_coords;
                mCurrentFigure.Segments.Add(GetBezierSegmentTo(d[0],  d[1],  d[2], d[3], d[4], d[5]));

            } while(index < mOpIndex);

            // The second control point is reflected about the end point into slot 0, and a
            // following smooth curve uses it as its first control point.
            m_temp_coords[0] = 2 * m_temp_coords[4] - m_temp_coords[2];
            m_temp_coords[1] = 2 * m_temp_coords[5] - m_temp_coords[3];
        }

        /// <summary>
        /// Consumes only the second control point and the end point; slots 0 and 1 still hold the
        /// reflection left by the previous curve. For example, a second control point of (2,2) with
        /// end (4,4) leaves (6,6) as the next first control point.
        /// </summary>
        private unsafe void ParseSmoothed(uint index)
        {
            do
            {
                uint returnValue = ConsumeCoordPair(index, 1);

                index = ConsumeCoordPair(returnValue, 2);

                if (mNonMoveCount == 0)
                {
                    m_shape_start[0] = m_pos[0];
                    m_shape_start[1] = m_pos[1];
                }

                ++mNonMoveCount;

                m_pos[0] = m_temp_coords[4];
                m_pos[1] = m_temp_coords[5];

                double* d = m_temp_coords;
                mCurrentFigure.Segments.Add(GetBezierSegmentTo(d[0], d[1], d[2], d[3], d[4], d[5]));

                // The reflected control point is kept for the next smooth segment in a chain.
                m_temp_coords[0] = 2 * m_temp_coords[4] - m_temp_coords[2];
                m_temp_coords[1] = 2 * m_temp_coords[5] - m_temp_coords[3];
            } while (index < mOpIndex);
        }

        /// <summary>
        /// index is just past '{' and mOpIndex is at '}', so the substring is the property text,
        /// for example "w:2". A second name character is read only when the colon is at position 2
        /// or later: "w:2" gives start 2 and c2 = 0, while "sc:r" gives start 3 and c2 = 'c'. Empty
        /// text, a bad number or a missing value throws, and ParseSingleOp catches and logs the
        /// exception.
        /// </summary>
        private unsafe void ParseProperty(uint index)
        {
            string substring = mInput.Substring((int)index, (int)(mOpIndex - index));
            int start = substring.IndexOf(':') + 1;
            char c1 = substring[0];
            char c2 = (start > 2) ? substring[1] : (char)0;

            if (c2 == 0)
            {
                if (c1 == 'w')
                {
                    double d = double.Parse(substring.Substring(start), CultureInfo.InvariantCulture);
                    // The unscaled width is stored so that later 'h' or 'v' properties can
                    // recompute the thickness from it.
                    mThickness = d;

                    double* scale = m_stroke_scale;
                    // Effective thickness is the width times the average of the two stroke
                    // scales; for example, a width of 2 with scales 1 and 3 gives
                    // 2 * (1 + 3) / 2 = 4. The same formula appears in
                    // CalculateStrokeThickness, GetNewPath and Init, so all of them must change
                    // together.
                    double thickness = mThickness * (scale[1] + scale[0]) * 0.5;
                    mCurrentPath.SetValue(Shape.StrokeThicknessProperty, thickness);
                }
                else if (c1 == 's')
                {
                    ValueType r = GetColourFromString(substring.Substring(start));
                    // The colour and brush are kept so that GetNewPath gives later paths the same
                    // stroke; only the current path is changed directly.
                    mStrokeColour = r;

                    SolidColorBrush b = new SolidColorBrush();
                    b.SetValue(SolidColorBrush.ColorProperty, r);

                    mStrokeBrush = b;

					mCurrentPath.Stroke = b;
                }
                else if (c1 == 'f')
                {
                    ValueType r = GetColourFromString(substring.Substring(start));
                    mFillColour = r;

                    SolidColorBrush b = new SolidColorBrush();
                    b.SetValue(SolidColorBrush.ColorProperty, r);

                    mFillBrush = b;

					mCurrentPath.Fill = b;
                }
                else if (c1 == 'h')
                {
                    double d = double.Parse(substring.Substring(start), CultureInfo.InvariantCulture);
                    // The factor multiplies the scale set by Draw, so scaleX 3 followed by "{h:2}"
                    // gives 6. Repeated 'h' properties compound until DoRender resets the scales.
                    m_scale[0] *= d;
                    m_stroke_scale[0] *= d;

                    mCurrentPath.SetValue(Shape.StrokeThicknessProperty, CalculateStrokeThickness());
                }
                else if (c1 == 'v')
                {
                    double d = double.Parse(substring.Substring(start), CultureInfo.InvariantCulture);
                    m_scale[1] *= d;
                    m_stroke_scale[1] *= d;

                    mCurrentPath.SetValue(Shape.StrokeThicknessProperty, CalculateStrokeThickness());
                }
                else if (c1 == 'm')
                {
                    uint dir = (uint)substring[start];
                }
                else if (c1 == 'j')
                {
                    // An empty value, or any letter other than 'r' or 'b', selects a miter join.
                    char join = (start < substring.Length) ? substring[start] : (char)0;

                    if (join == 'r') // j -> r
                    {
                        mLineJoin = PenLineJoin.Round;
                    }
                    else if (join == 'b') // j -> b
                    {
                        mLineJoin = PenLineJoin.Bevel;
                    }
                    else // j -> miter
                    {
                        mLineJoin = PenLineJoin.Miter;
                    }

                    mCurrentPath.SetValue(Shape.StrokeLineJoinProperty, mLineJoin);
                }
            }
            else if (c1 == 's')
            {
                if (c2 == 'c')
                {
                    // 'r' gives a round cap, 's' a square cap and anything else a flat cap.
                    Enum r = GetPenLineCap(substring[start]);
                    mStartLineCap = r;
                    mCurrentPath.SetValue(Shape.StrokeStartLineCapProperty, r);
                }
            }
            else if (c1 == 'e')
            {
                if (c2 == 'c')
                {
                    Enum r = GetPenLineCap(substring[start]);
                    mEndLineCap = r;
                    mCurrentPath.SetValue(Shape.StrokeEndLineCapProperty, r);
                }
            }
            else if (c1 == 'm' && c2 == 'l')
            {
                // All characters after ':' are parsed as the miter limit.
                double d = double.Parse(substring.Substring(start), CultureInfo.InvariantCulture);
                mMiterLimit = d;
                mCurrentPath.SetValue(Shape.StrokeMiterLimitProperty, d);
            }
        }

        /// <summary>
        /// Handles 'z'. The figure is closed only if something was drawn since the last move or
        /// close, so a bare 'z' only reattaches the geometry. The current point returns to the
        /// shape start, so the next relative coordinates are measured from there.
        /// </summary>
        private unsafe void EndPath()
        {
            if (mNonMoveCount > 0)
            {
                mCurrentFigure.IsClosed = true;

                m_pos[0] = m_shape_start[0];
                m_pos[1] = m_shape_start[1];
            }

            mNonMoveCount = 0;
            mCurrentPath.Data = mCurrentGeometry;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool ParseSingleOp()
        {
            // mOpIndex must point at an op character here. After both increments, mIndex is the
            // first argument character.
            char op = mInput[(int)mOpIndex];
            ++mOpIndex; // next op
            ++mIndex; // skip op

            if (mOpIndex < mInput.Length)
            {
                // Characters below ':' (digits, signs, point, comma, space) are arguments, so the
                // scan stops at the next letter or brace. For "M10,20L30,40", the op is 'M',
                // mIndex is 1 and mOpIndex stops at 6, leaving "10,20" as the arguments.
                while (mInput[(int)mOpIndex] < ':')
                {
                    ++mOpIndex; // find next op, checking for overrun

                    if (mOpIndex >= mInput.Length)
                    {
                        break;
                    }
                }
            }

            if (op >= 'A' && op <= 'Z')
            {
                // Setting bit 0x20 maps 'A' to 'Z' onto lowercase, so each op is handled once; the
                // original case decides whether coordinates are absolute.
                op |= (char)0x20; // (+= 0x20)
                mIsRelative = false;
            }
            else
            {
                mIsRelative = true;
            }

            switch (op)
            {
                case 'c': // curveto
                    ParseCubic(mIndex);
                    break;
                case 'e': // NextPath
                    // Returning true ends the current Path in Parse or DoRender after its data is
                    // attached. The cursor is synced here because this path skips the common
                    // update at the end.
                    mIndex = mOpIndex;
                    mCurrentPath.Data = mCurrentGeometry;
                    return true;
                case 'h': // horizontal lineto
                    ParseHLine(mIndex);
                    break;
                case 'l': // lineto
                    ParseLine(mIndex);
                    break;
                case 'm': // moveto
                    ParseMove(mIndex);
                    break;
                case 's':
                case 't':
                    ParseSmoothed(mIndex);
                    break;
                case 'v': // verticalto
                    ParseVLine(mIndex);
                    break;
                case 'z':
                    EndPath();
                    break;
                case '{':
                    // The general scan stopped at the property name's first letter, so it goes on
                    // to the closing '}'. The '}' is read on the next call as an op and falls
                    // through to default.
                    if (mOpIndex < mInput.Length)
                    {
                        while (mInput[(int)mOpIndex] != '}')
                        {
                            ++mOpIndex; // find terminator, checking for overrun

                            if (mOpIndex >= mInput.Length)
                            {
                                break;
                            }
                        }
                    }

                    try
                    {
                        ParseProperty(mIndex); // parse property
                    }
                    catch (System.Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Error parsing property\n" + ex.Message + "\n" + ex.StackTrace);
                    }
                    break;
                default:
                    break;
            }

            // even if we've overrun, this should be updated
            mIndex = mOpIndex;

            return false;
        }

        /// <summary>
        /// The 16-byte buffers hold two doubles and the 48-byte buffers hold six. AllocHGlobal does
        /// not zero memory, so every entry used is set explicitly.
        /// </summary>
        private unsafe void Init()
        {
            unsafe
            {
                m_shape_start = (double*)Marshal.AllocHGlobal(16).ToPointer();
                m_pos = (double*)Marshal.AllocHGlobal(48).ToPointer();
                m_offset = (double*)Marshal.AllocHGlobal(16).ToPointer();
                m_scale = (double*)Marshal.AllocHGlobal(16).ToPointer();
                m_stroke_scale = (double*)Marshal.AllocHGlobal(16).ToPointer();
                m_temp_coords = (double*)Marshal.AllocHGlobal(48).ToPointer();

                mNonMoveCount = 0;

                m_scale[0] = 1.0;
                m_scale[1] = 1.0;

                m_stroke_scale[0] = 1.0;
                m_stroke_scale[1] = 1.0;

                m_shape_start[0] = 0.0;
                m_shape_start[1] = 0.0;

                m_pos[0] = 0.0;
                m_pos[1] = 0.0;

                m_offset[0] = 0.0;
                m_offset[1] = 0.0;

                m_pos[0] = 0.0; // first move to coordinate
                m_pos[1] = 0.0; // first move to coordinate
                m_pos[2] = 0.0;
                m_pos[3] = 0.0;
                m_pos[4] = 0.0;
                m_pos[5] = 0.0;

                m_temp_coords[0] = 0.0;
                m_temp_coords[1] = 0.0;
                m_temp_coords[2] = 0.0;
                m_temp_coords[3] = 0.0;
                m_temp_coords[4] = 0.0;
                m_temp_coords[5] = 0.0;

                mStartLineCap = PenLineCap.Flat;
                mEndLineCap = PenLineCap.Flat;
                mLineJoin = PenLineJoin.Miter;

                double* scale = m_stroke_scale;
                // With both stroke scales just set to 1, this leaves mThickness unchanged.
                mThickness = mThickness * (scale[1] + scale[0]) * 0.5;
                mMiterLimit = 2.0;
            }

            // These placeholders are replaced by Parse or DoRender; the brushes below are black
            // for stroke and transparent for fill.
            mCurrentPath = new System.Windows.Shapes.Path();
            mCurrentFigure = new PathFigure();
            mCurrentGeometry = new PathGeometry();

            mPaths = new List<System.Windows.Shapes.Path>();

            Color c = Colors.Black;

            mStrokeColour = c;
            mFillColour = Colors.Transparent;

            ValueType r = mStrokeColour;

            SolidColorBrush sb = new SolidColorBrush();
            sb.SetValue(SolidColorBrush.ColorProperty, r);

            mStrokeBrush = sb;

            r = mFillColour;

            SolidColorBrush fb = new SolidColorBrush();
            fb.SetValue(SolidColorBrush.ColorProperty, r);

            mFillBrush = fb;
        }

        /// <summary>
        /// The Path being filled and the geometry and figure that segments are appended to.
        /// </summary>
        private System.Windows.Shapes.Path mCurrentPath = null;
        private PathFigure mCurrentFigure = null;
        private PathGeometry mCurrentGeometry = null;

        private List<System.Windows.Shapes.Path> mPaths = null;
        private System.ValueType mFillColour;
        private System.ValueType mStrokeColour;

        private string mInput;
        /// <summary>
        /// mIndex marks the start of the current op's arguments, and mOpIndex marks the next op
        /// character.
        /// </summary>
        private uint mIndex;
        private uint mOpIndex;
        private bool mIsRelative;

        private SolidColorBrush mStrokeBrush = null;
        private SolidColorBrush mFillBrush = null;
        /// <summary>
        /// Counts drawing segments since the last move or close; when it is zero, the next segment
        /// records the shape start.
        /// </summary>
        private uint mNonMoveCount = 0;
        private double mThickness = 0.0;

        private System.Enum mStartLineCap = null;
        private System.Enum mEndLineCap = null;
        private System.Enum mLineJoin = null;
        private double mMiterLimit = 0.0;

        private unsafe double* m_shape_start = null;
        private unsafe double* m_pos = null;
        private unsafe double* m_offset = null;
        private unsafe double* m_scale = null;
        private unsafe double* m_stroke_scale = null;
        /// <summary>
        /// Six doubles: three coordinate pairs for the segment being parsed, with slots 0 and 1
        /// reused for the reflected control point.
        /// </summary>
        private unsafe double* m_temp_coords = null;

        /// <summary>
        /// Pair k maps to slot 2k for x and 2k+1 for y, so coordIndex 2 gives slots 4 and 5. The
        /// returned index is where the next coordinate starts.
        /// </summary>
        private uint ConsumeX(uint index, int coordIndex)
        {
            return ConsumeCoord(index, coordIndex << 1);
        }

        private uint ConsumeY(uint index, int coordIndex)
        {
            return ConsumeCoord(index, (coordIndex << 1) | 1);
        }

        /// <summary>
        /// Consumes x then y, chaining the index from the first into the second.
        /// </summary>
        private uint ConsumeCoordPair(uint index, int coordIndex)
        {
            int coordIdx = coordIndex * 2;
            uint result = ConsumeCoord(index, coordIdx);

            return ConsumeCoord(result, coordIdx + 1);
        }

        /// <summary>
        /// Fills all six slots in the order first control, second control, end point.
        /// </summary>
        private uint ConsumeThreePairs(uint index)
        {
            uint result = ConsumeCoordPair(index, 0);

            result = ConsumeCoordPair(result, 1);
            result = ConsumeCoordPair(result, 2);

            return result;
        }

        private System.Enum GetPenLineCap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char prop)
        {
            if (prop == 'r')
            {
                return PenLineCap.Round;
            }
            else if (prop == 's')
            {
                return PenLineCap.Square;
            }
            return PenLineCap.Flat;
        }

        private SolidColorBrush InitNewBrush(ValueType colour)
        {
            SolidColorBrush b = new SolidColorBrush();
            b.SetValue(SolidColorBrush.ColorProperty, colour);

            return b;
        }

        /// <summary>
        /// Copies the current style state, so a property set while parsing one path carries into
        /// every later path until it is changed again.
        /// </summary>
        private unsafe System.Windows.Shapes.Path GetNewPath()
        {
            System.Windows.Shapes.Path p = new System.Windows.Shapes.Path();
            p.Stroke = mStrokeBrush;
            p.Fill = mFillBrush;
            p.SetValue(Shape.StrokeLineJoinProperty, mLineJoin);
            p.SetValue(Shape.StrokeStartLineCapProperty, mStartLineCap);
            p.SetValue(Shape.StrokeEndLineCapProperty, mEndLineCap);
            p.SetValue(Shape.StrokeMiterLimitProperty, mMiterLimit);

            double* scale = m_stroke_scale;
            // Same averaging as CalculateStrokeThickness, applied to the stored width.
            double thickness = mThickness * (scale[1] + scale[0]) * 0.5;
            p.SetValue(Shape.StrokeThicknessProperty, thickness);

            return p;
        }

        /// <summary>
        /// Overwrites any 'h' or 'v' multipliers from an earlier render. Each pass starts a new
        /// geometry and Path and parses up to the next 'e' op or the end of input. mIndex is not
        /// reset, so parsing resumes wherever it stopped.
        /// </summary>
        private unsafe void DoRender(double scaleX, double scaleY, double strokeScaleX, double strokeScaleY)
        {
            m_scale[0] = scaleX;
            m_scale[1] = scaleY;

            m_stroke_scale[0] = strokeScaleX;
            m_stroke_scale[1] = strokeScaleY;

            do
            {
                mCurrentGeometry = new PathGeometry();
                mCurrentPath = GetNewPath();

                var done = false;
                if (mIndex < mInput.Length)
                {
                    while (!done)
                    {
                        done = ParseSingleOp();

                        if (mIndex >= mInput.Length)
                        {
                            break;
                        }
                    }
                }

                mPaths.Add(mCurrentPath);
            }
            while (mIndex < mInput.Length);
        }

        /// <summary>
        /// Recomputes the thickness from the stored width after a stroke-scale change.
        /// </summary>
        private unsafe double CalculateStrokeThickness()
        {
            double* scale = m_stroke_scale;
            return mThickness * (scale[1] + scale[0]) * 0.5;
        }

        /// <summary>
        /// Attaches the current geometry to the current Path, as the 'e' and 'z' ops also do.
        /// </summary>
        private void RenderCurrentGeometry()
        {
            mCurrentPath.Data = mCurrentGeometry;
        }

        /// <summary>
        /// The native buffers are freed only on an explicit dispose; no member may use them
        /// afterwards.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool a)
        {
            if (a)
            {
                FreeBuffers();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the six buffers allocated in Init.
        /// </summary>
        private unsafe void FreeBuffers()
        {
            Marshal.FreeHGlobal(new IntPtr(this.m_shape_start));
            Marshal.FreeHGlobal(new IntPtr(this.m_pos));
            Marshal.FreeHGlobal(new IntPtr(this.m_offset));
            Marshal.FreeHGlobal(new IntPtr(this.m_scale));
            Marshal.FreeHGlobal(new IntPtr(this.m_stroke_scale));
            Marshal.FreeHGlobal(new IntPtr(this.m_temp_coords));
        }
    }
}
