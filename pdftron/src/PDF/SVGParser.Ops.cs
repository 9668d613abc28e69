/*
 * Turns the arguments of SVG path ops into WPF geometry. ConsumeCoord reads one number, bounded by
 * mOpIndex, and maps it through m_scale plus either m_offset or the current position. ParseMove
 * starts a PathFigure and passes any remaining pairs to ParseLine. The line parsers append
 * LineSegments through LineTo, which updates m_pos and records the shape start on the first
 * segment after a move.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace pdftron.PDF
{
    public partial class SVGParser
    {
        /// <summary>
        /// Reads one number of the op's arguments (from index, not past the next op) into
        /// m_temp_coords[slot], scaled and, for a relative op, offset by the current position.
        /// Returns the index after the number.
        /// </summary>
        private unsafe uint ConsumeCoord(uint index, int slot)
        {
            // Only spaces and commas count as separators, and no scan goes past mOpIndex, so a
            // number never runs into the next op.
            while (index < mOpIndex && (mInput[(int)index] == ' ' || mInput[(int)index] == ','))
                ++index;
            uint start = index;
            if (index < mOpIndex && (mInput[(int)index] == '-' || mInput[(int)index] == '+'))
                ++index;
            // The scan takes only digits and dots, so an exponent is not read. An empty or
            // malformed span, such as a lone sign, parses as 0.
            while (index < mOpIndex && (char.IsDigit(mInput[(int)index]) || mInput[(int)index] == '.'))
                ++index;
            double v;
            if (!double.TryParse(mInput.Substring((int)start, (int)(index - start)), NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                v = 0.0;
            // Even slots are x and odd slots are y. For example, value 3 with scale 2 in relative
            // mode at x 10 gives 16.
            int axis = slot & 1;
            m_temp_coords[slot] = v * m_scale[axis] + (mIsRelative ? m_pos[axis] : m_offset[axis]);
            return index;
        }

        private static BezierSegment GetBezierSegmentTo(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            return new BezierSegment(new System.Windows.Point(x1, y1), new System.Windows.Point(x2, y2), new System.Windows.Point(x3, y3), true);
        }

        /// <summary>A colour written as a WPF colour string ("#RRGGBB", "#AARRGGBB" or a name); black if unreadable.</summary>
        private static ValueType GetColourFromString(string s)
        {
            try
            {
                // An unknown colour name or bad hex makes ColorConverter throw FormatException,
                // which is caught to give black.
                return (Color)ColorConverter.ConvertFromString(s.Trim());
            }
            catch (FormatException)
            {
                return Colors.Black;
            }
        }

        /// <summary>Starts a figure at the first pair; further pairs are lines.</summary>
        private unsafe void ParseMove(uint index)
        {
            index = ConsumeCoordPair(index, 2);
            // The pair read for slot 2 lands in m_temp_coords[4] and [5], which become the current
            // position.
            m_pos[0] = m_temp_coords[4];
            m_pos[1] = m_temp_coords[5];
            mCurrentFigure = new PathFigure { StartPoint = new System.Windows.Point(m_pos[0], m_pos[1]) };
            mCurrentGeometry.Figures.Add(mCurrentFigure);
            mCurrentPath.Data = mCurrentGeometry;
            // Resetting the count makes the next LineTo record this move point as m_shape_start.
            mNonMoveCount = 0;
            // Pairs after the first are treated as implicit line-tos.
            if (index < mOpIndex)
                ParseLine(index);
        }

        private unsafe void LineTo(double x, double y)
        {
            if (mNonMoveCount == 0)
            {
                m_shape_start[0] = m_pos[0];
                m_shape_start[1] = m_pos[1];
            }
            ++mNonMoveCount;
            m_pos[0] = x;
            m_pos[1] = y;
            mCurrentFigure.Segments.Add(new LineSegment(new System.Windows.Point(x, y), true));
        }

        private unsafe void ParseLine(uint index)
        {
            // The body runs at least once, even when no numbers are left before mOpIndex.
            do
            {
                index = ConsumeCoordPair(index, 2);
                LineTo(m_temp_coords[4], m_temp_coords[5]);
            } while (index < mOpIndex);
        }

        private unsafe void ParseHLine(uint index)
        {
            do
            {
                index = ConsumeX(index, 2);
                // H keeps the current y, and V keeps the current x.
                LineTo(m_temp_coords[4], m_pos[1]);
            } while (index < mOpIndex);
        }

        private unsafe void ParseVLine(uint index)
        {
            do
            {
                index = ConsumeY(index, 2);
                LineTo(m_pos[0], m_temp_coords[5]);
            } while (index < mOpIndex);
        }
    }
}
