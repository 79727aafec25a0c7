/*
 * Exercises FormMain through a subclass that raises double-clicks on board cells, selects the
 * colour radio buttons and renders the form to a bitmap, so every result is read back as pixel
 * colours. Cells are 18 pixels square from the client origin. The tests cover the first paint,
 * placing and removing stones, ignored clicks, and the Consider button drawing the engine's reply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xunit;

namespace IGOPresent.Tests
{
    /// <summary>
    /// Drives FormMain through its real events and reads the result from what it paints.
    /// Needs an X display and gnugo on PATH.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Subclassing gives access to the protected OnMouseDoubleClick, so no real mouse input is
        /// needed.
        /// </summary>
        class TestForm : FormMain
        {
            public void DoubleClickCell(int x, int y, MouseButtons button)
            {
                // Aims at the cell centre, which is the grid crossing; cell (4,2) maps to pixel
                // (81,45).
                DoubleClickPixel(x * 18 + 9, y * 18 + 9, button);
            }

            public void DoubleClickPixel(int x, int y, MouseButtons button)
            {
                // Calls the handler directly with a click count of 2 and no wheel delta.
                OnMouseDoubleClick(new MouseEventArgs(button, 2, x, y, 0));
            }

            /// <summary>
            /// Searches child controls recursively and takes the first match, so it throws if the
            /// name is absent.
            /// </summary>
            public void Choose(string radioName)
            {
                ((RadioButton)Controls.Find(radioName, true)[0]).Checked = true;
            }

            public Bitmap Render()
            {
                Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
                // Renders the whole client area; the caller owns and disposes the bitmap.
                DrawToBitmap(bitmap, new Rectangle(Point.Empty, ClientSize));
                return bitmap;
            }

            /// <summary>
            /// Colour of a board cell, sampled inside the stone but off the grid lines and star points.
            /// </summary>
            public Color Cell(int x, int y)
            {
                using (Bitmap bitmap = Render())
                {
                    // An offset of 5 keeps clear of the line through the centre at 9, so cell
                    // (3,15) is sampled at (59,275).
                    return bitmap.GetPixel(x * 18 + 5, y * 18 + 5);
                }
            }
        }

        /// <summary>
        /// Colours are compared as ARGB integers because Color equality also compares known-colour
        /// names, and a colour read back by GetPixel has none.
        /// </summary>
        static readonly int Board = Color.BurlyWood.ToArgb();
        static readonly int Black = Color.Black.ToArgb();
        static readonly int White = Color.White.ToArgb();

        [Fact]
        public void StartPaintsBoardButtonAndColourChoice()
        {
            using (TestForm form = new TestForm())
            {
                form.Show();
                using (Bitmap bitmap = form.Render())
                {
                    Assert.Equal(Board, bitmap.GetPixel(5, 5).ToArgb());
                    // Pixel (9,100) lies on the vertical grid line of column 0, which is expected
                    // to be drawn black.
                    Assert.Equal(Black, bitmap.GetPixel(9, 100).ToArgb());
                    // One pixel off the crossing of (3,9), this pixel shows board unless a star
                    // point dot covers it.
                    Assert.Equal(Black, bitmap.GetPixel(3 * 18 + 8, 9 * 18 + 8).ToArgb());
                    // The same offset at (4,9) gives board colour, so the black at (3,9) comes
                    // from the star point and not the grid lines.
                    Assert.Equal(Board, bitmap.GetPixel(4 * 18 + 8, 9 * 18 + 8).ToArgb());
                }
                Assert.Equal("打つ", form.Controls.Find("btnConsider", true)[0].Text);
                Assert.True(((RadioButton)form.Controls.Find("radBlack", true)[0]).Checked);
            }
        }

        [Fact]
        public void DoubleClicksPlaceChosenColourAndRemove()
        {
            using (TestForm form = new TestForm())
            {
                // No colour has been chosen yet, so this stone takes the default black.
                form.DoubleClickCell(3, 15, MouseButtons.Left);
                form.Choose("radWhite");
                form.DoubleClickCell(15, 3, MouseButtons.Left);
                Assert.Equal(Black, form.Cell(3, 15).ToArgb());
                Assert.Equal(White, form.Cell(15, 3).ToArgb());

                // A right double-click is expected to clear a stone of either colour.
                form.DoubleClickCell(3, 15, MouseButtons.Right);
                form.DoubleClickCell(15, 3, MouseButtons.Right);
                Assert.Equal(Board, form.Cell(3, 15).ToArgb());
                Assert.Equal(Board, form.Cell(15, 3).ToArgb());
            }
        }

        [Fact]
        public void DoubleClickOffBoardOrOnStoneChangesNothing()
        {
            using (TestForm form = new TestForm())
            {
                form.DoubleClickCell(4, 4, MouseButtons.Left);
                form.Choose("radWhite");
                using (Bitmap before = form.Render())
                {
                    form.DoubleClickCell(4, 4, MouseButtons.Left);
                    // Pixel y 347 lies just below row 18 and x 343 just right of column 18, so
                    // both clicks are off the board.
                    form.DoubleClickPixel(100, 19 * 18 + 5, MouseButtons.Left);
                    form.DoubleClickPixel(19 * 18 + 1, 100, MouseButtons.Left);
                    using (Bitmap after = form.Render())
                    {
                        for (int x = 0; x < before.Width; x++)
                        {
                            for (int y = 0; y < before.Height; y++)
                            {
                                Assert.Equal(before.GetPixel(x, y), after.GetPixel(x, y));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Four stones of the engine's opponent on row 2 (columns 0..3) between two walls of the
        /// engine's colour, with their last liberty at (4,2): gnugo captures there, and the four
        /// are taken off. A swap of columns and rows, or a flip, puts the reply elsewhere.
        /// </summary>
        [Theory]
        [InlineData("radBlack", "radWhite")]
        [InlineData("radWhite", "radBlack")]
        public void ConsiderDrawsEngineReplyForOtherColour(string chosen, string engine)
        {
            using (TestForm form = new TestForm())
            {
                // The form must be visible, because PerformClick raises Click only on a control
                // that can be selected.
                form.Show();
                form.Choose(chosen);
                for (int x = 0; x < 4; x++)
                {
                    form.DoubleClickCell(x, 2, MouseButtons.Left);
                }
                form.Choose(engine);
                for (int x = 0; x < 4; x++)
                {
                    form.DoubleClickCell(x, 1, MouseButtons.Left);
                    form.DoubleClickCell(x, 3, MouseButtons.Left);
                }
                // Choosing the original colour again means the engine plays the other one.
                form.Choose(chosen);

                ((Button)form.Controls.Find("btnConsider", true)[0]).PerformClick();

                Assert.Equal(engine == "radWhite" ? White : Black, form.Cell(4, 2).ToArgb());
                for (int x = 0; x < 4; x++)
                {
                    // The four stones filling row 2 from the edge must have been captured.
                    Assert.Equal(Board, form.Cell(x, 2).ToArgb());
                    Assert.Equal(engine == "radWhite" ? White : Black, form.Cell(x, 1).ToArgb());
                }
            }
        }
    }
}
