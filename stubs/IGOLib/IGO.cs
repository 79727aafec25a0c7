// Stand-in for the IGOLib binding: every call is handed on to GNU Go (Debian's gnugo) over GTP.
using System.Diagnostics;
using System.Globalization;

namespace IGOLib
{
    public enum GTP_ColorEnum
    {
        Color_Black,
        Color_White,
    }

    public static class IGO
    {
        /// <summary>
        /// GTP column letters; I is left out.
        /// </summary>
        const string Columns = "ABCDEFGHJKLMNOPQRST";
        static Process _gnugo;
        static int _size = 19;

        public static void InitGnuGO(float memory, uint seed)
        {
            if (_gnugo != null)
            {
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo("gnugo", string.Format(CultureInfo.InvariantCulture, "--mode gtp --cache-size {0} --seed {1}", memory, seed));
            info.UseShellExecute = false;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            _gnugo = Process.Start(info);
        }

        public static void ClearBoard(int size)
        {
            _size = size;
            Send("boardsize " + size);
            Send("clear_board");
        }

        public static void PlayMove(int move, GTP_ColorEnum color)
        {
            // A move that gnugo refuses ("?" answer) is left off its board.
            Send("play " + ColorName(color) + " " + ToVertex(move));
        }

        public static void SetLevel(int level)
        {
            Send("level " + level);
        }

        public static int GenerateMove(GTP_ColorEnum color, ref float score, ref int winRate)
        {
            // GTP gives no score or win rate; both are left as passed.
            return FromVertex(Send("genmove " + ColorName(color)));
        }

        /// <summary>
        /// Sends one GTP command and returns the first line of the answer without its "=" or "?".
        /// </summary>
        static string Send(string command)
        {
            _gnugo.StandardInput.WriteLine(command);
            _gnugo.StandardInput.Flush();
            string answer = _gnugo.StandardOutput.ReadLine();
            // An answer ends with an empty line.
            for (string line = answer; !string.IsNullOrEmpty(line); line = _gnugo.StandardOutput.ReadLine())
            {
            }
            return answer.Substring(1).Trim();
        }

        static string ColorName(GTP_ColorEnum color)
        {
            return color == GTP_ColorEnum.Color_Black ? "black" : "white";
        }

        /// <summary>
        /// Move index (x+1) + (y+1)*20, y from the top, to a vertex such as D4 (row from the bottom); 0 is a pass.
        /// </summary>
        static string ToVertex(int move)
        {
            if (move == 0)
            {
                return "pass";
            }
            return Columns[move % 20 - 1] + (_size - (move / 20 - 1)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inverse of ToVertex; a pass or resign gives 0.
        /// </summary>
        static int FromVertex(string vertex)
        {
            int x = Columns.IndexOf(char.ToUpperInvariant(vertex[0]));
            int row;
            if (x < 0 || !int.TryParse(vertex.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out row))
            {
                return 0;
            }
            return (x + 1) + (_size - row + 1) * 20;
        }
    }
}
