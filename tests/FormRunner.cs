/*
 * Drives the real game window from tests. Settings go to one shared JSON file in the temp folder
 * before the form reads them, and private fields and handlers are then reached by reflection.
 * Start writes settings, builds and shows the form, and pumps messages until the board is filled.
 * Drag builds the DragEventArgs a mouse would and calls the form's private drag handler directly.
 * Every test shares one settings file and one message pump, so the assembly turns off parallel
 * test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Windows.Forms;
using SequenceEngine;
using SequencePlay;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SequencePlay.Tests
{
    /// <summary>
    /// Starts the game window as Program.Main does, in the test's temp folder, and works its
    /// controls; every message box that opens meanwhile is closed and its title kept.
    /// </summary>
    static class FormRunner
    {
        /// <summary>
        /// One fixed path for every test; each WriteSettings overwrites the previous one.
        /// </summary>
        public static readonly string SettingsPath = Path.Combine(Path.GetTempPath(), "SequenceSettings.json");

        /// <summary>
        /// Replaces the whole file. Player names are fixed as Ann and Bob, me goes into MyNameIs,
        /// and GameX/GameY 120, 80 are where the window opens.
        /// </summary>
        public static void WriteSettings(PlayMode_Enum mode, bool graphics = false, string me = "Ann")
        {
            File.WriteAllText(SettingsPath, JsonSerializer.Serialize(new AppSettings
            {
                MyNameIs = me, Player1Name = "Ann", Player2Name = "Bob", PlayMode = mode,
                ShowHints = true, ShowGraphics = graphics, GameX = 120, GameY = 80
            }));
        }

        public static frmSequence Start(PlayMode_Enum mode, bool graphics = false, string me = "Ann", string token = "100001", Game game = null)
        {
            WriteSettings(mode, graphics, me);
            frmSequence form = new frmSequence(AppHelper.GetAppSettings(), token, game);
            form.Show();
            // The board grid's cell (0, 1) gets a value only once the board is drawn. If it never
            // does, Pump gives up after 10 seconds and the caller's asserts fail instead.
            Pump(() => Get<DataGridView>(form, "dgvBoard").Rows[0].Cells[1].Value != null);
            return form;
        }

        public static void Pump(Func<bool> done, int seconds = 10)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Polls done every 20 ms while handing queued window messages to the form; on timeout
            // it returns without failing.
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // One last pass runs the messages posted by the step that made done true.
            Application.DoEvents();
        }

        public static T Get<T>(frmSequence form, string name)
        {
            // Reads a private instance field by name; a misspelt name makes GetField return null
            // and the call throw NullReferenceException.
            return (T)typeof(frmSequence).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Invoke(frmSequence form, string method, params object[] args)
        {
            // Calls a private instance method by name; any exception it throws comes back wrapped
            // in TargetInvocationException.
            typeof(frmSequence).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        public static string Status(frmSequence form)
        {
            return Get<ToolStripStatusLabel>(form, "tsStatusLabel").Text;
        }

        public static List<string> Dialogs(Action action)
        {
            List<string> titles = new List<string>();
            // A WinForms timer ticks on the UI thread, so it runs inside any modal loop that
            // action opens and can close the dialog that blocks action.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the modal forms first, since closing one changes
                // Application.OpenForms while it is being read.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    titles.Add(dialog.Text);
                    dialog.Close();
                }
            };
            timer.Start();
            action();
            // Stopped once action returns, so no later dialog is closed.
            timer.Stop();
            return titles;
        }

        /// <summary>
        /// Gives player 1 one sequence and four tokens on the bottom row; the jack it returns, in
        /// player 1's hand, makes the second sequence at (9, 5).
        /// </summary>
        public static Card OneMoveFromWinning(Game game)
        {
            // Row 0 columns 1–4 with corner (0, 0) are the first sequence; row 9 columns 1–4 wait
            // for the jack at (9, 5).
            for (int col = 1; col <= 4; col++)
            {
                game.Board.SetToken(0, col, Card.TokenColor_Enum.Green);
                game.Board.SetToken(9, col, Card.TokenColor_Enum.Green);
            }
            // The count is set directly to match the row-0 tokens placed above.
            game.Player1.SequenceCount = 1;
            // The assignment returns the jack that now fills hand slot 0; its green colour marks
            // it as player 1's.
            return game.Player1.Hand[0] = new Card(Card.CardType_Enum.Jack, Card.SuitType_Enum.Clubs) { TokenColor = Card.TokenColor_Enum.Green };
        }

        public static int Tokens(Game game, Card.TokenColor_Enum color)
        {
            // Counts the board squares whose token has the given colour.
            return game.Board.Squares.Count(sq => sq.TokenColor == color);
        }

        /// <summary>
        /// Drags the card over the board square, as the mouse does; drops it there with drop.
        /// </summary>
        public static DragDropEffects Drag(frmSequence form, Card card, int row, int col, bool drop = false)
        {
            DataGridView board = Get<DataGridView>(form, "dgvBoard");
            // GetCellDisplayRectangle takes the column first, then the row.
            System.Drawing.Rectangle cell = board.GetCellDisplayRectangle(col, row, false);
            // DragEventArgs carries screen coordinates, so the cell centre is converted from grid
            // coordinates.
            System.Drawing.Point point = board.PointToScreen(new System.Drawing.Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
            // Copy is the only allowed effect and Effect starts as None; the handler sets Copy to
            // accept the drag.
            DragEventArgs e = new DragEventArgs(new DataObject(card), 0, point.X, point.Y, DragDropEffects.Copy, DragDropEffects.None);
            // Without drop only DragOver runs, which judges the square; DgvBoard_DragDrop plays
            // the card.
            Invoke(form, drop ? "DgvBoard_DragDrop" : "DgvBoard_DragOver", board, e);
            return e.Effect;
        }

        public static string RepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the output folder until a folder holds stubs/github-remote.sh; with none
            // on the path, Parent turns null and the loop throws.
            while (!File.Exists(Path.Combine(dir.FullName, "stubs", "github-remote.sh")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }
    }
}
