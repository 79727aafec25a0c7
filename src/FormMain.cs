/*
 * A Go board editor that keeps black and white stones as grid coordinates in two lists, draws them
 * on a 19x19 board, and asks the IGO engine for a reply move. A left double-click adds a stone of
 * the colour picked by the radio buttons, and a right double-click removes the stone at that
 * point. The button clears the engine's board and replays every black stone and then every white
 * stone. It then asks for a move for the other colour, adds that move to the lists, and removes
 * the user's groups it leaves with no liberties. The two lists are the only board state the form
 * keeps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using IGOLib;

namespace IGOPresent
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Pixel width of one grid cell; the board spans nSize * 19 = 342 pixels, and stored points
        /// are cells 0 to 18.
        /// </summary>
        int nSize = 18;
        List<Point> _listBlack = new List<Point>();
        List<Point> _listWhite = new List<Point>();
        /// <summary>
        /// Orthogonal neighbour offsets, added to a Point through its Size operator when tracing
        /// groups.
        /// </summary>
        static readonly Size[] _neighbourDirs = { new Size(-1, 0), new Size(1, 0), new Size(0, -1), new Size(0, 1) };

        public FormMain()
        {
            InitializeComponent();

            Random rnd = new Random();
            IGO.InitGnuGO(100.0f, (uint)rnd.Next());
        }

        private void FormMain_Paint(object sender, PaintEventArgs e)
        {
            DrawGoban(e.Graphics);
        }

        private void DrawGoban(Graphics g)
        {
            g.FillRectangle(Brushes.BurlyWood, new Rectangle(0, 0, nSize * 19, nSize * 19));

            for (int i = 0; i < 19; i++)
            {
                // Lines run through cell centres: with nSize 18, i = 0 sits at 9 pixels and i = 18
                // at 333.
                g.DrawLine(Pens.Black, new Point(i * nSize + nSize / 2, nSize / 2), new Point(i * nSize + nSize / 2, nSize * 19 - nSize / 2));
                g.DrawLine(Pens.Black, new Point(nSize / 2, i * nSize + nSize / 2), new Point(nSize * 19 - nSize / 2, i * nSize + nSize / 2));
            }
            // Cells 3, 9 and 15 on each axis give the nine star points as 4-pixel dots.
            for (int i = 3; i < 19; i += 6)
            {
                for (int j = 3; j < 19; j += 6)
                {
                    g.FillEllipse(Brushes.Black, new Rectangle(i * nSize + nSize / 2 - 2, j * nSize + nSize / 2 - 2, 4, 4));
                }
            }

            foreach (Point poi in _listBlack)
            {
                // A stone fills its whole cell, so it is centred on the grid intersection.
                g.FillEllipse(Brushes.Black, new Rectangle(poi.X * nSize, poi.Y * nSize, nSize, nSize));
            }
            foreach (Point poi in _listWhite)
            {
                g.FillEllipse(Brushes.White, new Rectangle(poi.X * nSize, poi.Y * nSize, nSize, nSize));
            }
        }

        /// <summary>
        /// Integer division maps pixels to a cell, e.g. (100, 40) gives (5, 2); points past the
        /// board give (-1, -1).
        /// </summary>
        private Point GetGobanPos(Point poi)
        {
            int x = poi.X / nSize;
            int y = poi.Y / nSize;
            if (x < 0 || x >= 19) {
                x = y = -1;
            } else if (y < 0 || y >= 19) {
                x = y = -1;
            }

            return new Point(x, y);
        }

        private bool IsGobanPos(Point poi)
        {
            return GetGobanPos(poi).X >= 0;
        }

        /// <summary>
        /// Linear scan of both lists; true if either colour already holds pos.
        /// </summary>
        private bool IsAlreadyDa(Point pos)
        {
            foreach (Point poi in _listBlack)
            {
                if (poi.X == pos.X && poi.Y == pos.Y)
                {
                    return true;
                }
            }
            foreach (Point poi in _listWhite)
            {
                if (poi.X == pos.X && poi.Y == pos.Y)
                {
                    return true;
                }
            }

            return false;
        }

        private void FormMain_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) > 0)
            {
                if (!IsGobanPos(e.Location)) {
                    return;
                }
                Point gobanPos = GetGobanPos(e.Location);
                if (IsAlreadyDa(gobanPos)) {
                    return;
                }
                if (radBlack.Checked)
                {
                    _listBlack.Add(gobanPos);
                }
                else
                {
                    _listWhite.Add(gobanPos);
                }
                this.Invalidate();
            }
            else if ((e.Button & MouseButtons.Right) > 0)
            {
                // Off-board clicks give (-1, -1), which matches no stored stone, so both removals
                // then do nothing.
                Point pos = GetGobanPos(e.Location);
                _listWhite.Remove(pos);
                _listBlack.Remove(pos);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Engine indexing uses rows of 20 with a one-point border: (0, 0) becomes 21 and (18, 18)
        /// becomes 399.
        /// </summary>
        private int PosToMove(Point move)
        {
            return move.X + 1 + move.Y * 20 + 20;
        }

        private Point MoveToPos(int move)
        {
            // Inverse of PosToMove: 21 gives (0, 0) and 399 gives (18, 18).
            return new Point(move % 20 - 1, move / 20 - 1);
        }

        private void btnConsider_Click(object sender, EventArgs e)
        {
            // Clearing first lets each request replay only the current lists.
            IGO.ClearBoard(19);

            foreach (Point black in _listBlack)
            {
                IGO.PlayMove(PosToMove(black), GTP_ColorEnum.Color_Black);
            }
            foreach (Point white in _listWhite)
            {
                IGO.PlayMove(PosToMove(white), GTP_ColorEnum.Color_White);
            }

            IGO.SetLevel(10);

            float score = 0.0f;
            int cWinRate = 0;
            // The engine plays the colour not selected by the radio buttons.
            int move = IGO.GenerateMove(radBlack.Checked ? GTP_ColorEnum.Color_White : GTP_ColorEnum.Color_Black, ref score, ref cWinRate);

            Point pos = MoveToPos(move);
            if (radBlack.Checked)
            {
                _listWhite.Add(pos);
            }
            else
            {
                _listBlack.Add(pos);
            }
            // Only the user's colour is checked for stones captured by the engine's move.
            RemoveCaptured(pos, radBlack.Checked ? _listBlack : _listWhite);
            this.Invalidate();
        }

        private void RemoveCaptured(Point pos, List<Point> listOpponent)
        {
            // Takes off each opponent group next to pos that has no empty point left beside it.
            foreach (Size dir in _neighbourDirs)
            {
                List<Point> group = new List<Point>();
                if (listOpponent.Contains(pos + dir) && !HasLiberty(pos + dir, listOpponent, group))
                {
                    // group holds every stone the failed search visited, which is the whole chain.
                    listOpponent.RemoveAll(group.Contains);
                }
            }
        }

        private bool HasLiberty(Point poi, List<Point> list, List<Point> group)
        {
            // Walks the group of list's stones through poi, collecting it into group, and stops at
            // the first empty board point.
            if (poi.X < 0 || poi.X >= 19 || poi.Y < 0 || poi.Y >= 19 || group.Contains(poi)) {
                // The visited check keeps the search from looping around rings of stones.
                return false;
            }
            if (!IsAlreadyDa(poi)) {
                return true;
            }
            // A stone of the other colour borders the group but is not a liberty.
            if (!list.Contains(poi)) {
                return false;
            }
            // The point is added before recursing so that neighbours never walk back into it.
            group.Add(poi);
            foreach (Size dir in _neighbourDirs)
            {
                if (HasLiberty(poi + dir, list, group))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
