/*
 * Runs one game of Sequence in a Windows Forms window. It draws the board grid and both hands from
 * a shared Game object, lets a card label be dragged onto a board cell, and plays that move
 * through the Game. Each move first saves a snapshot under a running state number, and the restore
 * combo can reload an earlier snapshot. In the two-player modes each side pushes its state through
 * GitStateHelper after moving, and a BackgroundWorker polls for the next state number until the
 * opponent's move arrives, then hands the new Game back to the UI thread. InitializeGame must run
 * each time the Game object is replaced, so that its board events redraw this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Text.Json;
using System.Windows.Forms;
using SequenceEngine;

namespace SequencePlay
{
	/// <summary>
	/// Form that owns the board grid, both hands, the win counters and the polling worker. Every
	/// handler works on the one Game field, which is replaced whole on a new game, a restore or a
	/// completed poll.
	/// </summary>
	public class frmSequence : Form
	{
	    // The game board
	    private DataGridView dgvBoard;		
	
		/// <summary>
		/// Board cell width in pixels. It is set as both Width and MinimumWidth, so the columns
		/// stay fixed.
		/// </summary>
		private const int cellWidth = 42;
		/// <summary>
		/// Only the row template height. InitializeGameBoard then sets every board row to 50, and
		/// that is the height that shows.
		/// </summary>
		private const int cellHeight = 100;

		private System.Windows.Forms.Button btnMove;
		private System.Windows.Forms.Label lblPlayer1;
		private System.Windows.Forms.Label lblPlayer2;
		private System.Windows.Forms.Label lblPlayer1Sequences;
		private System.Windows.Forms.ComboBox cmbRestoreGame;
		private System.Windows.Forms.Button btnNewGame;
		private System.Windows.Forms.Label lblPlayer2Sequences;
		private System.Windows.Forms.Panel pnlPlayer1Hand;
		private System.Windows.Forms.Label lblP1_C7;
		private System.Windows.Forms.Label lblP1_C6;
		private System.Windows.Forms.Label lblP1_C5;
		private System.Windows.Forms.Label lblP1_C4;
		private System.Windows.Forms.Label lblP1_C3;
		private System.Windows.Forms.Label lblP1_C1;
		private System.Windows.Forms.Panel pnlPlayer2Hand;
		private System.Windows.Forms.Label lblP2_C6;
		private System.Windows.Forms.Label lblP2_C5;
		private System.Windows.Forms.Label lblP2_C4;
		private System.Windows.Forms.Label lblP2_C3;
		private System.Windows.Forms.Label lblP2_C2;
		private System.Windows.Forms.Label lblP2_C1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel tsStatusLabel;
		private System.ComponentModel.BackgroundWorker backgroundWorker_Poll;
		private System.Windows.Forms.Label lblP1_C2;
		private System.Windows.Forms.Label lblP2_C7;
		private System.Windows.Forms.DataGridView dgvPlayer1Wins;
		private System.Windows.Forms.DataGridViewImageColumn col1;
		private System.Windows.Forms.DataGridViewImageColumn col2;
		private System.Windows.Forms.DataGridViewImageColumn col3;
		private System.Windows.Forms.DataGridViewImageColumn col4;
		private System.Windows.Forms.DataGridView dgvPlayer2Wins;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
		private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
		private System.Windows.Forms.Label lblPlayer1Wins;
		private System.Windows.Forms.Label lblPlayer2Wins;
		private System.Windows.Forms.Label lblPlayer1Polling;
		private System.Windows.Forms.Label lblPlayer2Polling;
		private System.Windows.Forms.Panel pnlPlayer1Token;
		private System.Windows.Forms.Panel pnlPlayer2Token;
		
		/// <summary>
		/// Snapshot number. MakeMove saves at the current value and then adds one, so after three
		/// moves it is 3 and snapshots 0 to 2 exist. The poll worker looks for state + 1 and writes
		/// the number it received back into this field.
		/// </summary>
		int state
		{ get; set; }
		AppSettings AppSettings
		{ get; set; }
		/// <summary>
		/// Key passed to each new Game and to the pushes and polls started from btnNewGame_Click.
		/// Later pushes and polls use Game.GameToken instead.
		/// </summary>
		string Token
		{ get; set; }

		/// <summary>
		/// Null until a game is passed in or btnNewGame_Click builds one. A restore, a new game or
		/// a completed poll replaces it, and each replacement is followed by InitializeGame.
		/// </summary>
		public Game Game = null; 

		/// <summary>
		/// Copied from the settings in the constructor. InitializeGameBoard reads it to decide
		/// whether to hook custom cell painting, so it must be set before that call.
		/// </summary>
		bool IsGraphics = true;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the designer controls, adapts the window to the play mode, then builds the board
		/// grid. InitializeComponent must come first because the switch changes designer controls.
		/// The game itself is started from frmSequence_Shown, not here.
		/// </summary>
		public frmSequence(AppSettings appSettings, string token = "", Game game = null)
		{

			InitializeComponent();

			if (game != null)
			{ 
				// Store the game object passed in
				Game = game; 
			}

			this.AppSettings = appSettings;

			// Default title for a player against the computer. The switch overrides it for the
			// other modes.
			string title = this.AppSettings.MyNameIs + " vs computer";

		    switch(appSettings.PlayMode)
			{
				// Both hands are shown and the polling indicators are hidden, since nothing is
				// polled in this mode.
				case PlayMode_Enum.ComputerVsComputer:
					title = "Computer vs computer";
					this.pnlPlayer2Hand.Visible = true;
					lblPlayer2Polling.Visible = lblPlayer1Polling.Visible = false;
					break;
				// In the two-player modes the restore combo is hidden. The second player's side
				// also loses the New Game button.
				case PlayMode_Enum.Player1VsPlayer2:
					title = this.AppSettings.MyNameIs + " vs " + this.AppSettings.Player2Name;
					lblPlayer1.Text = this.AppSettings.Player1Name;
					lblPlayer2.Text = this.AppSettings.Player2Name;
					cmbRestoreGame.Visible = false;
					break;
				case PlayMode_Enum.Player2VsPlayer1:
					title = this.AppSettings.Player2Name + " vs " + this.AppSettings.Player1Name;
					lblPlayer1.Text = this.AppSettings.Player1Name;
					lblPlayer2.Text = this.AppSettings.Player2Name;
					cmbRestoreGame.Visible = false;
					btnNewGame.Visible = false;
					break;
				default:
					// Player vs computer
					this.pnlPlayer2Hand.Visible = false;
					lblPlayer2Polling.Visible = lblPlayer1Polling.Visible = false;
					break;
			}

			this.Text = "S E Q U E N C E     " + title;

			this.IsGraphics = this.AppSettings.ShowGraphics;

			// Set up the DataGridView board with a predefined layout
			InitializeGameBoard();

			this.Token = token;

		}

		/// <summary>
		/// Subscribes to both the game and its board, since either can ask for a redraw, then draws
		/// once at once. Call it after every replacement of Game.
		/// </summary>
		private void InitializeGame()
		{
			// Register the trigger event handler
			Game.TriggerPlayCard += new Game.TriggerPlayCardEventHandler(this.TriggerPlayCard);
			
	    	// Register the show game board event handler
	    	Game.ShowGameBoard += new System.EventHandler(this.ShowGameBoard);
	    	Game.Board.ShowGameBoard += new System.EventHandler(this.ShowGameBoard);
			ShowGameBoard(this,null);

		}
		
		// Updates the DataGridView with the board squares
		private void ShowGameBoard(object sender, EventArgs e)
		{
			// Cell colour is layered: the board's base colour first, then the frozen colour, then
			// the hint tints, which run last and so win.
			for (int i = 0; i < Board.Size; i++)
			{
				for (int j = 0; j < Board.Size; j++)
				{
					DataGridViewCell cell = dgvBoard.Rows[i].Cells[j];
					cell.Style.BackColor =  Game.Board.BackColor(i,j);
					// Frozen squares take a flat colour by token: red tokens get light blue, all
					// others light green. DataGridViewCellPainting skips the token image on these
					// squares.
					if (Game.Board.IsFrozen(i,j))
					{
						if (Game.Board.TokenColor(i,j) == Card.TokenColor_Enum.Red)
						{
							cell.Style.BackColor = Color.LightBlue;
						}
						else
						{ 
							cell.Style.BackColor = Color.LightGreen;
						}
					}
					// This text shows only when custom painting is off, because the painting
					// handler marks each cell as handled.
					cell.Value = Game.Board.ToString(i,j);
					cell.Style.ForeColor = Game.Board.SuitColor(i,j);
                    // With hints on, an open square whose card is in a hand is tinted green for
                    // player 1 and blue for player 2. The player 2 check runs second, so a card
                    // held by both ends up blue.
                    if (AppSettings.ShowHints)
					{
						if (Game.Board.IsOpen(i,j))
						{
							if (Game.CardInHand(Game.Player1,i,j))
							{
								cell.Style.BackColor = Color.FromArgb(255, 220, 240, 220);
							}
							if (Game.CardInHand(Game.Player2,i,j))
							{
								cell.Style.BackColor = Color.FromArgb(255, 220, 220, 240);
							}
						}
					}

				}
			}
			// Every board redraw also redraws both hands. This re-evaluates the best cards and
			// enables only the hand whose turn it is.
			ShowHandPlayer1();
			ShowHandPlayer2();
			
			// Show Player 1 wins
			if (this.AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2
			||  this.AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
			{
				// The win rows are shown only in the two-player modes.
				this.dgvPlayer1Wins.Visible = this.dgvPlayer2Wins.Visible = this.lblPlayer1Wins.Visible =  this.lblPlayer2Wins.Visible = true;
				
				// Clear the win boxes for Player 1 and Player 2
				for (int i = 0; i < 4; i++)
				{
					DataGridViewCell cell1 = dgvPlayer1Wins.Rows[0].Cells[i];
					DataGridViewCell cell2 = dgvPlayer2Wins.Rows[0].Cells[i];
					cell1.Value = null;
					cell2.Value = null;
				}
				
				// Player1Wins stays between 0 and 4, because MakeMove resets it after a fifth win,
				// so it fits the four cells.
				for (int i = 0; i < Game.Player1Wins; i ++)
				{
					dgvPlayer1Wins.Rows[0].Cells[i].Value = Properties.Resources.ResourceManager.GetObject("tokengreen"); 
				}
				for (int i = 0; i < Game.Player2Wins; i ++)
				{
					dgvPlayer2Wins.Rows[0].Cells[i].Value = Properties.Resources.ResourceManager.GetObject("tokenblue"); 
				}
			}
			else
			{
				this.dgvPlayer1Wins.Visible = this.dgvPlayer2Wins.Visible = this.lblPlayer1Wins.Visible =  this.lblPlayer2Wins.Visible = false;
			}
		}
		
		// DataGridView event handler for painting cell content
		private void DataGridViewCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
	        // Draws each board cell from images. Corners get the full card image; other squares
	        // get only a cropped strip from the top of the card.
	        Board_Square sq = Game.Board.BoardSquare[e.RowIndex, e.ColumnIndex];
	        Image img = CardImageHelper.GetCardImage(sq); 
			if (img != null)
			{
				if (sq.IsCorner)
				{
	            	e.Graphics.DrawImage(img, e.CellBounds);
				}
				else 
				{
					// Takes the 30 by 50 top-left region of the card image, which DrawImage then
					// scales into the cell bounds.
					Image cropped =  CropTopPortion(img, 30, 50);
	            	e.Graphics.DrawImage(cropped, e.CellBounds);
					cropped.Dispose();
				}	
				img.Dispose();
			}
			
			// A played square that is not frozen also gets its token image near the bottom-right
			// corner. For example, a cell 42 wide and a token 20 wide give x = Left + 42 - 10 - 15
			// = Left + 17.
			if (sq.TokenColor != Card.TokenColor_Enum.NONE && !sq.IsFrozen)
			{
				Image tokenImage = CardImageHelper.GetPlayedImage(sq);
			    int x = e.CellBounds.Left + (e.CellBounds.Width  - (tokenImage.Width / 2)) - 15;
			    int y = e.CellBounds.Top  + (e.CellBounds.Height - (tokenImage.Height / 2)) - 17;
			
			    // Draw the token on the board
			    e.Graphics.DrawImage(tokenImage, new Rectangle(x, y, tokenImage.Width, tokenImage.Height));
				tokenImage.Dispose();
			
			}
	
	
	        // Mark event as handled
	        e.Handled = true;		
		}

	/// <summary>
	/// Copies the top-left width by height pixels of originalImage into a new bitmap at 1:1 scale
	/// and leaves the source unchanged. The caller owns the returned bitmap.
	/// </summary>
	public static Image CropTopPortion(Image originalImage, int width, int height)
	{
	    // Create the source and destination rectangles
	    Rectangle sourceRect = new Rectangle(0, 0, width, height);
	    Bitmap croppedImage = new Bitmap(width, height);
	
	    // Draw the cropped image
	    using (Graphics g = Graphics.FromImage(croppedImage))
	    {
	        g.DrawImage(originalImage, new Rectangle(0, 0, width, height), sourceRect, GraphicsUnit.Pixel);
	    }
	
	    return croppedImage;
	}

		/// <summary>
		/// Enables player 2's card labels only when WhoseMoveIsIt is 2. In Player2VsPlayer1 mode
		/// they also stay disabled when this side reports it is player 1.
		/// </summary>
		private void EnableHandPlayer2()
		{
			// Get whose move it is
			bool movePlayer2 = (Game.WhoseMoveIsIt == 2);
			
			if (AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
			{
				 // I am player 2
				if (movePlayer2 && AppSettings.IAmPlayer1())
				{
					// dont enable player 1 hand when I am player 2
					movePlayer2 = false;
				}
			}				
				
			// Enable or disable computer cards based on whose move it is
			this.pnlPlayer2Hand.Enabled = movePlayer2;
			
			Label[] labelsP2 = new Label[] { this.lblP2_C1, this.lblP2_C2, this.lblP2_C3, this.lblP2_C4, this.lblP2_C5, this.lblP2_C6, this.lblP2_C7 };
			for (int i = 0; i < labelsP2.Length; i++)
			{
				labelsP2[i].Enabled = movePlayer2;
			}
		}
		/// <summary>
		/// In Player2VsPlayer1 mode player 1's hand is disabled whatever the turn. In every other
		/// mode it is enabled only when WhoseMoveIsIt is 1.
		/// </summary>
		private void EnableHandPlayer1()
		{
			// Get whose move it is
			bool movePlayer1 = (Game.WhoseMoveIsIt == 1);
			
			if (AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
			{
				 // I am player 1
				if (movePlayer1)
				{
					// dont enable player 1 hand when I player 2
					movePlayer1 = false;
				}
			}				
								
			this.pnlPlayer1Hand.Enabled = movePlayer1;
			Label[] labelsP1 = new Label[] { this.lblP1_C1, this.lblP1_C2, this.lblP1_C3, this.lblP1_C4, this.lblP1_C5, this.lblP1_C6, this.lblP1_C7 };
			for (int i = 0; i < labelsP1.Length; i++)
			{
				labelsP1[i].Enabled = movePlayer1;
			}	
		}
		/// <summary>
		/// Evaluates player 1's hand against player 2 before BestCard is read. It then fills the
		/// seven labels, updates the sequence count and sets the enabled state.
		/// </summary>
		private void ShowHandPlayer1()
		{		
			Player player = Game.Player1;
			Game.EvaluatePlayHand(player, Game.Player2);
			
		 	// Show player 1 hand
			if (this.AppSettings.PlayMode != PlayMode_Enum.Player2VsPlayer1)
			{ 
				 // Dont show if opponent playing
				this.pnlPlayer1Hand.Visible = true;
				// The labels are filled only when this side is player 1; otherwise they keep their
				// earlier content.
				if (this.AppSettings.IAmPlayer1())
				{
	               // Highlight player 1 name
	               lblPlayer1.BackColor = Color.FromArgb(255, 220, 240, 220);
					// Update labels to show hand and highlight best card
					Label[] labelsP1 = new Label[] { this.lblP1_C1, this.lblP1_C2, this.lblP1_C3, this.lblP1_C4, this.lblP1_C5, this.lblP1_C6, this.lblP1_C7 };
					for (int i = 0; i < labelsP1.Length; i++)
					{
						// Store the card in the label's Tag property
						labelsP1[i].Tag = player.Hand[i];

						if (this.AppSettings.ShowGraphics)
						{
							Image img = CardImageHelper.GetCardImage(player.Hand[i]); 
							// The label shows a 97 by 30 strip from the top of the card image.
							img = CropTopPortion(img, 97, 30);
							labelsP1[i].Image = img;
						}
	                    else
						{
							labelsP1[i].Text = player.Hand[i].ToString(AppSettings.ShowHints);
							// The best-card highlight always shows in modes other than
							// Player1Vscomputer. In that mode it shows only with hints on.
							if (this.AppSettings.PlayMode != PlayMode_Enum.Player1Vscomputer
							|| AppSettings.ShowHints)
							{
								labelsP1[i].BackColor = (player.Hand[i].Match(player.BestCard) ? Color.FromArgb(255, 220, 240, 220) : Color.FromArgb(255, 240, 240, 240));
								//                        light green                                      :  whitesmoke
							}
							labelsP1[i].ForeColor = ((player.Hand[i].Suit == Card.SuitType_Enum.Spades || player.Hand[i].Suit == Card.SuitType_Enum.Clubs) ? Color.Black : Color.Red);
						}
					}
				} 
			}
			else
			{
				// Player 2 playing so no cheating 
				this.pnlPlayer1Hand.Visible = false;
			} 

 			this.lblPlayer1Sequences.Text = "Sequences: " + player.SequenceCount;
            
            EnableHandPlayer1();

		}
		/// <summary>
		/// Mirrors ShowHandPlayer1 for player 2, whose hand is evaluated against player 1.
		/// </summary>
		private void ShowHandPlayer2()
		{
			Player player = Game.Player2;
			
			Game.EvaluatePlayHand(player, Game.Player1);
			
		 	// Show player 2 hand
			if (this.AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1
			||  this.AppSettings.PlayMode == PlayMode_Enum.ComputerVsComputer)
			{ 
				// Show player 2 hand 
				this.pnlPlayer2Hand.Visible = true;
                
				// The labels are filled when this side is not player 1, or in computer against
				// computer.
				if (!this.AppSettings.IAmPlayer1() 
                || AppSettings.PlayMode == PlayMode_Enum.ComputerVsComputer)
				{ 
					// Dont show hand - opponent's
	               // Highlight player 2 name
	               lblPlayer2.BackColor = Color.FromArgb(255, 220, 220, 240);
					// Update labels to show hand and highlight best card
					Label[] labelsP2 = new Label[] { this.lblP2_C1, this.lblP2_C2, this.lblP2_C3, this.lblP2_C4, this.lblP2_C5, this.lblP2_C6, this.lblP2_C7 };
					for (int i = 0; i < labelsP2.Length; i++)
					{
						// Store the card in the label's Tag property
						labelsP2[i].Tag = player.Hand[i];

						if (this.AppSettings.ShowGraphics)
						{
							Image img = CardImageHelper.GetCardImage(player.Hand[i]); 
							img = CropTopPortion(img, 97, 30);
							labelsP2[i].Image = img;
						}
	                    else
						{
							labelsP2[i].Text = player.Hand[i].ToString(AppSettings.ShowHints);
							// Player 2's best card is highlighted only when hints are on.
							if (AppSettings.ShowHints)
							{
								labelsP2[i].BackColor = (player.Hand[i].Match(player.BestCard) ? Color.FromArgb(255, 220, 220, 240) : Color.FromArgb(255, 240, 240, 240));
								//                        light blue                                       :  whitesmoke
							}
							labelsP2[i].ForeColor = ((player.Hand[i].Suit == Card.SuitType_Enum.Spades || player.Hand[i].Suit == Card.SuitType_Enum.Clubs) ? Color.Black : Color.Red);
						}
					}
				} 
			}
			else
			{
				// Hide player 2 hand
				this.pnlPlayer2Hand.Visible = false;
			} 
            
			this.lblPlayer2Sequences.Text = "Sequences: " + player.SequenceCount;

            EnableHandPlayer2();

		}

	    // Colours the square of the card just played
	    private void TriggerPlayCard(object sender, TriggerPlayCardEventArgs e)
	    {
			// Handles Game.TriggerPlayCard by filling the played cell with a solid colour. The
			// next ShowGameBoard pass overwrites that colour.
			Card card = e.Card;
	        dgvBoard.Rows[card.BoardRow].Cells[card.BoardCol].Style.BackColor = 
				(card.TokenColor == Card.TokenColor_Enum.Red ? Color.Blue : Color.Green);
	    }

		private void btnMove_Click(object sender, EventArgs e)
		{
	        // Disabled first so a second click cannot start another move while this one runs.
	        // MakeMove or a poll result enables it again.
	        this.btnMove.Enabled = false;

			bool success = MakeMove();
			this.lblPlayer1Polling.Text = this.lblPlayer2Polling.Text = string.Empty;

			// Save game to GitHub
			if (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2
			||  AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
			{
				// A push happens only after a move that MakeMove reports as ordinary. A winning
				// move returns false, and MakeMove pushes that one itself.
				if (success)
				{ 
					// Stops any running poll before the new state is saved and pushed.
					if (backgroundWorker_Poll.IsBusy)
					{
						backgroundWorker_Poll.CancelAsync();
					}
					// Saved and pushed under the number MakeMove has just advanced to.
					Game.SaveState(state);
					string error;
					int code = GitStateHelper.PushGameState(state, Game.GameToken, out error);
					// A nonzero code shows the error and returns, so no polling starts.
					if (code != 0)
					{
						PollOopsMessage(error);
						return;
					}

					// Player vs player
					if (this.Game.Player1.SequenceCount == 2
					||  this.Game.Player2.SequenceCount == 2)
					{		
						if (AppSettings.PlayMode != PlayMode_Enum.Player1VsPlayer2
						&&  AppSettings.PlayMode != PlayMode_Enum.Player2VsPlayer1)
						{
							DeclareWinner((this.Game.Player1.SequenceCount == 2) ? AppSettings.Player1Name : AppSettings.Player2Name);
						}	
						else
						{
							// PVP
							// Alert other player to start new game and it's my turn now
							if (!AppSettings.IAmPlayer1())
							{
								this.pnlPlayer2Hand.Enabled = false;
								this.btnMove.Enabled = false;
								// Restart polling for next move
								backgroundWorker_Poll.RunWorkerAsync(Game.GameToken);
							}
						}
					}
					else
					{
						// Restart polling for next move
						backgroundWorker_Poll.RunWorkerAsync(Game.GameToken);
					}
				}
			}		
		}

		private void PollOopsMessage(string msg)
		{
						MessageBox.Show(msg, "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Worker-thread loop that polls for snapshot state + 1 under the token in e.Argument. It
		/// makes up to 50 × 7 = 350 attempts, each after a sleep of 7 s, then 3 s, then 5 s from
		/// then on. That is about 7 + 3 + 348 × 5 = 1750 s before it gives up with a null result.
		/// </summary>
		private void backgroundWorker_Poll_DoWork(object sender, DoWorkEventArgs e)
		{
			int polls = -1;
			int pollSeconds = 7; // 7, 3, 5, 5, 5, 5 ...
		    string token = (string)e.Argument;
			
		    for (int j = 0; j < 50; j ++)
			{
				for (int i = 6; i >= 0; i--)
				{
		            // Check if cancellation is requested
		            if (backgroundWorker_Poll.CancellationPending)
		            {
		                e.Cancel = true;
		                return; // Exit the work without doing anything else
		            }
					
		            Thread.Sleep(pollSeconds*1000); // Wait 7,3,5,5,5,5 seconds
					pollSeconds = NextPollSeconds(pollSeconds);
		
					// Pull state +1 file from GitHub
					string commitSha = string.Empty;
					string error = string.Empty;
					// Empty text counts as a failure. The Exception carries commitSha and the
					// error text for the completed handler to show.
					string text = GitStateHelper.PullGameState(state + 1, token, ref commitSha, ref error);
					if (string.IsNullOrEmpty(text))
					{
						// Error
						e.Result = new Exception(commitSha + Environment.NewLine + error);
						return;
					}
					Game game = JsonSerializer.Deserialize<Game>(text);
					// Confirm we were able to pull the board file from GitHub
					if (game.State != state)
					{
						// If we did pull the board file from GitHub, stop polling by returning the game
						// Also the Board object will be updated by the UI thread
						// Set the new state
						e.Result = game;
						state = game.State;
						return; // Stop polling - done
					}
		            else
		            {
		                polls++;
		
		                // Report progress for UI updates
		                int progressValue = polls % 10 + 1; // Progress goes from 1 to 10
		                backgroundWorker_Poll.ReportProgress(progressValue);
		            }
				}
			}
		}

		/// <summary>
		/// Gives the wait for the next poll: 7 becomes 3, 3 becomes 5, 5 stays 5, and any other
		/// value becomes 4.
		/// </summary>
		private int NextPollSeconds(int pollSeconds)
		{
			if (pollSeconds == 7)
			{
				pollSeconds = 3; // 7 then 3
			}
			else if (pollSeconds == 3)
			{
				pollSeconds = 5; // 3 then 5
			}
			else if (pollSeconds == 5)
			{
				pollSeconds = 5; // 5 then 5
			}
			else 
			{
				pollSeconds = 4;
			}
			return pollSeconds;
		}
		
		/// <summary>
		/// Shows 1 to 10 stars in this side's polling label and clears the other side's label.
		/// </summary>
		private void backgroundWorker_Poll_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Update UI based on progress
			// (e.g., display pull count or file detection status)
			string polling = new string('*' , e.ProgressPercentage);
			this.lblPlayer1Polling.Text = this.lblPlayer2Polling.Text = string.Empty;
			if (this.AppSettings.IAmPlayer1())
			{
				this.lblPlayer1Polling.Text = polling;
			}
			else 
			{
				this.lblPlayer2Polling.Text = polling;
			}
		}

		/// <summary>
		/// Runs on the UI thread. e.Result holds an Exception for a failed pull, a Game for a new
		/// move, or null when all polls ran out. A cancelled poll has none and ends here at once.
		/// </summary>
		private void backgroundWorker_Poll_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				return;
			}
			tsStatusLabel.Text = "Ready";

			// Poll for the boardNN.txt file
			if (e.Result is Exception)
			{
				MessageBox.Show(((Exception) e.Result).Message, "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else if (e.Result is Game)
			{
				// Restore the Game with the new board.
				this.Game = (Game) e.Result;
                // Rebuilds the board squares from the deserialized data before InitializeGame
                // hooks events and redraws.
                this.Game.RestoreBoardSquares(this.Game);
                this.InitializeGame();
					
				// On player 2's turn the button is enabled only outside Player1VsPlayer2 mode and
				// only on the side that is not player 1. The status shows player 1's last card, or
				// "New game" if there is none.
				if (this.Game.WhoseMoveIsIt==2)
				{ 
					this.btnMove.Tag = "Player2 move...";
					this.btnMove.Text = AppSettings.Player2Name + " move...";
					this.btnMove.BackColor =  Color.FromArgb(255, 220, 220, 240);
                	this.btnMove.Enabled = (AppSettings.PlayMode != PlayMode_Enum.Player1VsPlayer2 
                                         && !AppSettings.IAmPlayer1());
					this.pnlPlayer2Hand.Enabled =true;
					this.tsStatusLabel.Text = (this.Game.Player1CardPlayed == null ? "New game" : AppSettings.Player1Name + " played " + this.Game.Player1CardPlayed.ToString(false));
					lblPlayer2Polling.Text = string.Empty;
				}
				else
				{
					// Mirror of the player 2 case. The button is enabled only for player 1 in
					// Player1VsPlayer2 mode.
					this.btnMove.Tag = "Player1 move...";
					this.btnMove.Text = AppSettings.Player1Name + " move...";
					this.btnMove.BackColor =  Color.FromArgb(255, 220, 240, 220);
                	this.btnMove.Enabled = (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2 
                                         && AppSettings.IAmPlayer1());
					this.pnlPlayer1Hand.Enabled =true;
					this.tsStatusLabel.Text = (this.Game.Player2CardPlayed == null ? "New game" : AppSettings.Player2Name + " played " + this.Game.Player2CardPlayed.ToString(false));
					lblPlayer1Polling.Text = string.Empty;
				}
				
				// Now that new board is ready to play changing whose move it is 
				// let's see if the game is over 
				if (this.Game.Player1.SequenceCount == 2
				||  this.Game.Player2.SequenceCount == 2)
				{		
					DeclareWinner((this.Game.Player1.SequenceCount == 2)  ? AppSettings.Player1Name : AppSettings.Player2Name);
					// Now that game has been declared over, need to poll some more
					if (!AppSettings.IAmPlayer1())
					{
						// Restart polling for next move
						backgroundWorker_Poll.RunWorkerAsync(Game.GameToken);
					}
				}
			}
			else
			{
				// A null result means every poll ran out without a new state.
				MessageBox.Show("Took too long, timeout. Please restart the game.", "Oops!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			this.Focus();

			return;
		}

		/// <summary>
		/// Plays the move for the player named in btnMove.Tag. It returns true only for a move that
		/// does not end the game, and false for a draw, a win or a failed push. The snapshot is
		/// saved under the old state number before the move; state then advances and the combo is
		/// refreshed.
		/// </summary>
		private bool MakeMove()
		{
			Game.SaveState(state); // Serialize game and save to file
			state++;
            this.PopulateRestoreCombo();
			this.cmbRestoreGame.Enabled = true;
			
			// With no cards left, the game is a draw.
			if (Game.CardsCount() == 0)
		    {
		       MessageBox.Show("Game over, draw, all cards played.", "TIE", MessageBoxButtons.OK);
		       return false;
		    }
			else if ((string)btnMove.Tag == "Player1 move...")
			{
				// The status message compares the chosen card with the recommended one and is
				// built before PlayCard changes anything.
				string s = (this.Game.Player1.BestCard == this.Game.Player1.RecommendedBestCard ? "Sweet!" : this.Game.Player1.RecommendedBestCard.ToString(false) + " might have been better.");
				// Player 1 has chosen a card
                if (Game.PlayCard(Game.Player1)) // Game would update game.token
                {
					if (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2
					&&  AppSettings.IAmPlayer1())
					{
						// Wins are counted per round. For example, with 4 wins a fifth makes 5 >
						// 4, so both counts reset to 0 and ResetWins is called.
						this.Game.Player1Wins++;
						if (this.Game.Player1Wins > 4)
						{
							// End of a round (not a game) start again
							this.Game.Player1Wins = this.Game.Player2Wins = 0;
							this.Game.ResetWins();
						}
						
						// The winning state is pushed here, so btnMove_Click, which gets false
						// back, does not push it again.
						Game.SaveState(state);
						string error;
						int code = GitStateHelper.PushGameState(state, Game.GameToken, out error);
						if (code != 0)
						{
							PollOopsMessage(error);
							return false;
						}
					}
                	DeclareWinner(AppSettings.Player1Name);
    				return false;
				}
				
				// Now player 2 to play a card
				btnMove.Tag = "Player2 move...";
				btnMove.Text = AppSettings.Player2Name + " move...";

                // Let's hightlight who's movetime
                btnMove.BackColor = Color.FromArgb(255, 220, 220, 240);

				// In Player1VsPlayer2 mode the button stays off during player 2's turn, and a poll
				// result enables it again.
				btnMove.Enabled = (AppSettings.PlayMode != PlayMode_Enum.Player1VsPlayer2);

				lblPlayer1Polling.Text = string.Empty;
				
				Game.WhoseMoveIsIt = 2;
				
				tsStatusLabel.Text = s;

				// Against the computer, the computer's turn runs at once through a nested
				// btnMove_Click.
				if (this.AppSettings.PlayMode == PlayMode_Enum.Player1Vscomputer
				&&  !this.tsStatusLabel.Text.StartsWith("Game over"))
				{
					this.tsStatusLabel.Text = s;
					this.btnMove_Click(null, null);
				}
			}
		    else
		    {
				// Player 2 has chosen a card
                if (Game.PlayCard(Game.Player2)) // Game would update game.token
                {
					if (AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1
					&& !AppSettings.IAmPlayer1())
					{
						this.Game.Player2Wins++;
						if (this.Game.Player2Wins > 4)
						{
							// End of a round (not a game) start again
							this.Game.Player1Wins = this.Game.Player2Wins = 0;
							this.Game.ResetWins();
						}
						
						Game.SaveState(state);
						string error;
						int code = GitStateHelper.PushGameState(state, Game.GameToken, out error);
						if (code != 0)
						{
							PollOopsMessage(error);
							return false;
						}

						// Start polling for Player 1's next move
						backgroundWorker_Poll.RunWorkerAsync(Game.GameToken);
					}
                	DeclareWinner(AppSettings.Player2Name);
    				return false;
				}
				
                // Let's hightlight who's movetime
				btnMove.Tag = "Player1 move...";
				btnMove.Text = AppSettings.Player1Name + " move...";
                btnMove.BackColor = Color.FromArgb(255, 220, 240, 220);
				// In Player2VsPlayer1 mode the button stays off during player 1's turn.
				btnMove.Enabled = (AppSettings.PlayMode != PlayMode_Enum.Player2VsPlayer1);

				lblPlayer2Polling.Text = string.Empty;

				Game.WhoseMoveIsIt = 1;

				this.tsStatusLabel.Text = (this.Game.Player2.BestCard == this.Game.Player2.RecommendedBestCard ? "Sweet!" : this.Game.Player2.RecommendedBestCard.ToString(false) + " might have been better.");
			}
			// Both hands are refreshed for the next turn.
			ShowHandPlayer1();
			ShowHandPlayer2();
			return true;
		}
		
		/// <summary>
		/// Announces the winner. In the two-player modes it adds who starts the next game: player
		/// 1's side is told to start it, and player 2's side is told to wait. It then enables New
		/// Game again.
		/// </summary>
		private void DeclareWinner(string playerName)
		{
			string now = string.Empty;
			if (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2
			||  AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
			{
				if (this.Game.Player1Name == playerName)
				{ 
					if (AppSettings.IAmPlayer1())
					{
						now = "After clicking on 'OK', either close the game board or click on 'New game' to start a new game with " + this.Game.Player2Name + ".";
					}
					else
					{
						now = "After clicking on 'OK', either close the game board or wait for " + playerName + " to start a new game.";
					}
				}
				else
				{
					if (AppSettings.IAmPlayer1())
					{
						now = "After clicking on 'OK', either close the game board or start a new game with " + playerName + ".";
					}
					else
					{
						now = "After clicking on 'OK', either close the game board or wait for " + this.Game.Player1Name + " to start a new game.";
					}
				}
			}		
			MessageBox.Show("Game over, won by " + playerName + "." + Environment.NewLine + Environment.NewLine + now, "WINNER", MessageBoxButtons.OK);
			tsStatusLabel.Text = "Game over, won by " + playerName + ".";
			
			btnNewGame.Enabled = true;
		}

		/// <summary>
		/// Builds the board grid in code as a Board.Size square and wires its drag, drop and paint
		/// handlers.
		/// </summary>
		private void InitializeGameBoard()
		{
			// Set up DataGridView for the game board
			this.dgvBoard = new DataGridView
			{
				RowHeadersVisible = false,
				ColumnHeadersVisible = false,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
			    AllowUserToResizeRows = false,
			    AllowUserToResizeColumns = false
			};

		    // Configure columns and rows with fixed dimensions
		    this.dgvBoard.RowCount = Board.Size;
		    this.dgvBoard.ColumnCount = Board.Size;
		    this.dgvBoard.ScrollBars = ScrollBars.None;
			this.dgvBoard.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.dgvBoard.RowTemplate.Height = cellHeight;

		    this.dgvBoard.Size = new Size(425, 505);
		    this.dgvBoard.Location = new Point(188, 40);
		    
		    // Configure cell style
		    this.dgvBoard.DefaultCellStyle.Font = new Font("Calibri", 12);
		    this.dgvBoard.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		    this.dgvBoard.DefaultCellStyle.BackColor = Color.White;
		    this.dgvBoard.DefaultCellStyle.ForeColor = Color.Black;
		    this.dgvBoard.CellBorderStyle = DataGridViewCellBorderStyle.Single;

		    for (int i = 0; i < Board.Size; i++)
			{
				for (int j = 0; j < Board.Size; j++)
				{
					this.dgvBoard.Columns[j].Width = cellWidth; 
					this.dgvBoard.Columns[j].MinimumWidth = cellWidth;

				
					// Set background color based on position (creating a checkerboard pattern)
					if ((i + j) % 2 == 0)
					{
		            	this.dgvBoard.Rows[i].Cells[j].Style.BackColor = Color.LightGray;
					} 
					else
					{
						this.dgvBoard.Rows[i].Cells[j].Style.BackColor = Color.White;
					}
				}
			}

			foreach (DataGridViewRow row in dgvBoard.Rows)
			{
				row.Height = 50;
			}

		    // Prevent selection to maintain visual appearance
		    this.dgvBoard.RowsDefaultCellStyle.SelectionBackColor = dgvBoard.BackgroundColor;
		    this.dgvBoard.RowsDefaultCellStyle.SelectionForeColor = dgvBoard.ForeColor;
		    
			// Enable drop
		    this.dgvBoard.AllowDrop = true;
		    this.dgvBoard.DragEnter += new DragEventHandler(this.DgvBoard_DragEnter);
		    this.dgvBoard.DragDrop += new DragEventHandler(this.DgvBoard_DragDrop);
		    this.dgvBoard.DragOver += new DragEventHandler(this.DgvBoard_DragOver);

			// Enable cell painting for graphics
			if (this.IsGraphics)
			{
            	this.dgvBoard.CellPainting += new DataGridViewCellPaintingEventHandler(this.DataGridViewCellPainting);
			}

		    // Add the DataGridView to the form
		    this.Controls.Add(this.dgvBoard);
		    
			// In graphics mode each hand label doubles in height and the labels are restacked from
			// the first one's Y. For example, 16 becomes 32, so the third label sits 2 × 32 = 64
			// below the first.
			if (this.AppSettings.ShowGraphics)
			{
				// Configure player cards
				Label[] labelsP1 = new Label[] { this.lblP1_C1, this.lblP1_C2, this.lblP1_C3, this.lblP1_C4, this.lblP1_C5, this.lblP1_C6, this.lblP1_C7 };
				for (int i = 0; i < labelsP1.Length; i++)
				{
					labelsP1[i].Size = new Size(labelsP1[i].Size.Width, labelsP1[i].Size.Height*2);
					labelsP1[i].Location = new Point(labelsP1[i].Location.X, labelsP1[0].Location.Y + i*labelsP1[i].Size.Height);
				}
				Label[] labelsP2 = new Label[] { this.lblP2_C1, this.lblP2_C2, this.lblP2_C3, this.lblP2_C4, this.lblP2_C5, this.lblP2_C6, this.lblP2_C7 };
				for (int i = 0; i < labelsP2.Length; i++)
				{
					labelsP2[i].Size = new Size(labelsP2[i].Size.Width, labelsP2[i].Size.Height*2);
					labelsP2[i].Location = new Point(labelsP2[i].Location.X, labelsP2[0].Location.Y + i*labelsP2[i].Size.Height);
				}
			}
			
			
			// Each win grid gets one row of four 44-pixel columns, one cell per win.
			this.dgvPlayer1Wins.Rows.Clear();
			this.dgvPlayer1Wins.Rows.Add(new DataGridViewRow());
			this.dgvPlayer1Wins.RowCount = 1;
			this.dgvPlayer1Wins.ColumnCount = 4;
			this.dgvPlayer1Wins.ScrollBars = ScrollBars.None;
			this.dgvPlayer1Wins.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.dgvPlayer1Wins.RowTemplate.Height = 44;
		    for (int j = 0; j < 4; j++)
			{
					this.dgvPlayer1Wins.Columns[j].Width = 44; 
					this.dgvPlayer1Wins.Columns[j].MinimumWidth = 4;

			}
			this.dgvPlayer1Wins.Rows[0].Height = 40;
			
			this.dgvPlayer2Wins.Rows.Clear();
			this.dgvPlayer2Wins.Rows.Add(new DataGridViewRow());
			this.dgvPlayer2Wins.RowCount = 1;
			this.dgvPlayer2Wins.ColumnCount = 4;
			this.dgvPlayer2Wins.ScrollBars = ScrollBars.None;
			this.dgvPlayer2Wins.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.dgvPlayer2Wins.RowTemplate.Height = 44;
		    for (int j = 0; j < 4; j++)
			{
					this.dgvPlayer2Wins.Columns[j].Width = 44; 
					this.dgvPlayer2Wins.Columns[j].MinimumWidth = 4;

			}
			this.dgvPlayer2Wins.Rows[0].Height = 40;

		}
		

		/// <summary>
		/// Restores a snapshot picked in the combo. Item 0 means snapshot 0, and item N restores
		/// snapshot N - 1, saved just before move N. For example, after three moves the list holds
		/// 3, 2, 1; picking "2" sets state to 1, shrinks the list to "1" and reloads snapshot 1.
		/// </summary>
		private void cmbRestoreGame_SelectedIndexChanged(object sender, EventArgs e)
		{
			string s = this.cmbRestoreGame.Text;
			if (s == (string)this.cmbRestoreGame.Items[0])
			{ 
				this.state = 0;
			}
			else
			{ 
				this.state = int.Parse(s);
				if (this.state > 0)
				{ 
					this.state--;  
				}
			}
            this.PopulateRestoreCombo();

			this.Game = Game.RestoreGame(state);

            this.InitializeGame();

			// Button names come from the settings in the two-player modes; other modes use the
			// fixed names Player1 and Player2.
			string player1 = (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2 ? AppSettings.Player1Name : (AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1 ? AppSettings.Player2Name : "Player1"));
			string player2 = (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2 ? AppSettings.Player2Name : (AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1 ? AppSettings.Player1Name : "Player2"));
			
			this.btnMove.Tag = this.btnMove.Text = (Game.WhoseMoveIsIt == 1 ? player1 : player2) + " move...";
			this.btnMove.BackColor = (Game.WhoseMoveIsIt == 1 ?  Color.FromArgb(255, 220, 240, 220) : Color.FromArgb(255, 220, 220, 240));

			this.tsStatusLabel.Text = "Ready";

			// The button is enabled whichever side this is.
			this.btnMove.Enabled = true;
			
		}
		
        /// <summary>
        /// Rebuilds the list as "Restore game" followed by state down to 1. The handler is detached
        /// while SelectedIndex is reset, so the reset does not trigger a restore.
        /// </summary>
        private void PopulateRestoreCombo()
        {
            this.cmbRestoreGame.SelectedIndexChanged -= new System.EventHandler(this.cmbRestoreGame_SelectedIndexChanged);

			this.cmbRestoreGame.Items.Clear();
			this.cmbRestoreGame.Items.Add("Restore game");
			for (int i = this.state; i > 0; i--)
			{
					this.cmbRestoreGame.Items.Add(i.ToString());
			}	
			this.cmbRestoreGame.SelectedIndex = 0;

            this.cmbRestoreGame.SelectedIndexChanged += new System.EventHandler(this.cmbRestoreGame_SelectedIndexChanged);
        }

		/// <summary>
		/// Starts or continues a game. frmSequence_Shown also calls it at startup in every mode. It
		/// resets state to 0 and the combo before anything else.
		/// </summary>
		private void btnNewGame_Click(object sender, EventArgs e)
		{
			this.state = 0;
			
			this.cmbRestoreGame.Items.Clear();
			this.cmbRestoreGame.Items.Add("Restore game");
            this.cmbRestoreGame.SelectedIndexChanged -= new System.EventHandler(this.cmbRestoreGame_SelectedIndexChanged);
			this.cmbRestoreGame.SelectedIndex = 0;
            this.cmbRestoreGame.SelectedIndexChanged += new System.EventHandler(this.cmbRestoreGame_SelectedIndexChanged);
			
			btnMove.Tag = "Player1 move...";
			btnMove.Text = AppSettings.Player1Name + " move...";
            btnMove.Focus();
			btnMove.BackColor =  Color.FromArgb(255, 220, 240, 220);
            // Only player 1's side can make the first move here.
            btnMove.Enabled = AppSettings.IAmPlayer1();
			tsStatusLabel.Text = "Ready";
			
			// In Player1VsPlayer2 mode a new deal happens only after someone has two sequences;
			// otherwise the existing Game is just wired up. This path therefore needs a Game
			// passed to the constructor.
			if (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2)
			{
				// Player 1 vs Player 2
				// Start a new game
				btnNewGame.Enabled = false;
				
				if (this.Game.Player1.SequenceCount == 2
				||  this.Game.Player2.SequenceCount == 2)
				{		
					if (backgroundWorker_Poll.IsBusy)
					{
						backgroundWorker_Poll.CancelAsync();
					}
					Game newGame = new Game(this.Token,AppSettings.ShowHints);
					newGame.Player1Name = this.Game.Player1Name;
					newGame.Player2Name = this.Game.Player2Name;
					newGame.Player1Wins = this.Game.Player1Wins;
					newGame.Player2Wins = this.Game.Player2Wins;
					newGame.Deck.Shuffle();
					newGame.StartPlay();
					// The starting player alternates with the total number of wins. For example, 2
					// + 1 = 3 gives 3 % 2 + 1 = 2, so player 2 starts; one more win gives 4 % 2 +
					// 1 = 1.
					newGame.WhoseMoveIsIt = (this.Game.Player1Wins + this.Game.Player2Wins) % 2 + 1;
					// Alternate who goes first this time, whose wins are greater goes first so loser goes first.
					this.btnMove.Tag = (newGame.WhoseMoveIsIt == 1 ? "Player1 move..." : "Player2 move...");
					this.btnMove.Text = (newGame.WhoseMoveIsIt == 1 ? AppSettings.Player1Name : AppSettings.Player2Name) + " move...";
		            this.btnMove.Focus();
		            this.btnMove.Enabled = (AppSettings.IAmPlayer1() && newGame.WhoseMoveIsIt == 1);
		            this.btnMove.BackColor = this.btnMove.Enabled ? Color.FromArgb(255, 220, 240, 220) : Color.FromArgb(255, 220, 220, 240);
					this.tsStatusLabel.Text = "Ready";

		            this.Game = newGame;
		            this.InitializeGame();

		            // The new game is saved as snapshot 0.
		            this.Game.SaveState(0);

					if (newGame.WhoseMoveIsIt == 2)
					{
						// Save state and push game state to GitHub for the first move
						string error;
						// state is 0 here, so the first snapshot is pushed.
						int code = GitStateHelper.PushGameState(state, Token, out error);
						if (code != 0)
						{
							PollOopsMessage(error);
							return;
						}
						// Wait for thread to be done before starting up again
						while (backgroundWorker_Poll.IsBusy)
						{
							Application.DoEvents();
							Thread.Sleep(100);
						}
						backgroundWorker_Poll.RunWorkerAsync(Token);
					}
				}
				else
				{
			        this.InitializeGame();
				}
			}
			else
			{ 
				// The other modes deal a fresh shuffled game every time and save it as snapshot 0.
				Game = new Game(this.Token,AppSettings.ShowHints);
				Game.Player1Name = AppSettings.Player1Name;
				Game.Player2Name = AppSettings.Player2Name;
				Game.Deck.Shuffle();
				Game.StartPlay();

		        this.InitializeGame();
				
				this.Game.SaveState(0);
			
				// Only Player2VsPlayer1 reaches this check inside this branch. It pushes snapshot
				// 0, then polls if player 1 moves first.
				if (AppSettings.PlayMode == PlayMode_Enum.Player1VsPlayer2
				||  AppSettings.PlayMode == PlayMode_Enum.Player2VsPlayer1)
				{
					// Push game state to GitHub for the first move
					string error;
					int code = GitStateHelper.PushGameState(state, Token, out error);
					if (code != 0)
					{
						PollOopsMessage(error);
						return;
					}
					
					if (Game.WhoseMoveIsIt == 1)
					{
						// Starting a new game, polling for player 1's move. Set up polling and wire up event to report file exists
						backgroundWorker_Poll.RunWorkerAsync(Token);
					}
				}
			}
		}



		/// <summary>
		/// Starts a drag carrying the Card held in the label's Tag. The Copy effect matches what
		/// DragOver allows.
		/// </summary>
		private void Label_MouseDown(object sender, MouseEventArgs e)
		{
		    Label label = sender as Label;
		    DataObject data = new DataObject(label.Tag);
		    label.DoDragDrop(data, DragDropEffects.Copy);
		}


		/// <summary>
		/// Decides whether the dragged Card may drop on the hovered cell. Effect is reset to None
		/// first, so any case outside the rules below is refused. A jack needs an empty square that
		/// is not a corner. A ten needs a square played by the other colour that is not frozen. Any
		/// other card needs an empty square of the same face and suit.
		/// </summary>
		private void DgvBoard_DragOver(object sender, DragEventArgs e)
		{	
			if (e.Data.GetDataPresent(typeof(Card))) 
			{
	        	Point clientPoint = dgvBoard.PointToClient(new Point(e.X, e.Y));
	            DataGridView.HitTestInfo hit = dgvBoard.HitTest(clientPoint.X, clientPoint.Y);
				if (hit.Type == DataGridViewHitTestType.Cell) 
                {
                    DataGridViewCell cell = dgvBoard.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
					Card card = (Card)e.Data.GetData(typeof(Card));
					Board_Square sq = Game.Board.BoardSquare[cell.RowIndex, cell.ColumnIndex];
					e.Effect = DragDropEffects.None;
					// Can't put a card on a corner
					if (sq.IsCorner)
					{ 
						return;
					}
					// If playing a jack
					if (card.Face == Card.CardType_Enum.Jack)
					{
						if (sq.Status == Card.SquareStatus_Enum.Empty)
						{
							e.Effect = DragDropEffects.Copy;
						}
					}
					// If card is  ten 
					else if (card.Face == Card.CardType_Enum.Ten)
					{ 
						// Square has to be the other player's token and not frozen to play here
						if (sq.Status == Card.SquareStatus_Enum.Played
						&&  sq.TokenColor != card.TokenColor
						&& !sq.IsFrozen)
						{
							e.Effect = DragDropEffects.Copy;
						}
					}
					// if card face and suit match
					else
					{
						if (sq.Status == Card.SquareStatus_Enum.Empty
						&&  sq.Face == card.Face
						&&  sq.Suit == card.Suit)
						{
							e.Effect = DragDropEffects.Copy;
						}
					}
				}
			}
		}


		private void DgvBoard_DragEnter(object sender, DragEventArgs e)
		{
            DgvBoard_DragOver(sender, e); // Reuse same logic
		}
		/// <summary>
		/// On a drop, sets the board position and score on the Card. It stores the card as the
		/// current player's BestCard and a clone as that player's last-played card, then runs the
		/// move through btnMove_Click. A jack scores 1, or 1001 if it completes a sequence; a ten
		/// is set to -1 with no sequence check; any other card gains 1000 when ResultsInSequence.
		/// </summary>
		private void DgvBoard_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Card)))
			{
		        Point clientPoint = dgvBoard.PointToClient(new Point(e.X, e.Y));
		        DataGridView.HitTestInfo hit = dgvBoard.HitTest(clientPoint.X, clientPoint.Y);
				if (hit.Type == DataGridViewHitTestType.Cell) 
				{
		            Card card = (Card)e.Data.GetData(typeof(Card));
		
					DataGridViewCell cell = dgvBoard.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
					Board_Square sq = Game.Board.BoardSquare[cell.RowIndex, cell.ColumnIndex];

					if (card.Face == Card.CardType_Enum.Jack)
					{
						// Jack players anything they want as a wildcard so making associated 5 card sequence
						card.SequenceScore = 1;
					}
					
					card.BoardRow = sq.Row;
					card.BoardCol = sq.Col;
					
					if (card.Face == Card.CardType_Enum.Ten)
					{
						card.SequenceScore = -1;
					}
					else if (Game.ResultsInSequence(card))
					{ 
						card.SequenceScore += 1000;
					}
					
					// WhoseMoveIsIt decides which player's BestCard is set.
					if (Game.WhoseMoveIsIt == 1)
					{ 
		            	Game.Player1.BestCard = card;
						Game.Player1CardPlayed = card.Clone();
					}
					else
					{ 
		            	Game.Player2.BestCard = card;
						Game.Player2CardPlayed = card.Clone();
					}
					btnMove_Click(sender,e);

				}
			}
		}

		/// <summary>
		/// Restores the saved window position, treating 0 as unset and using 300 and 100 instead.
		/// It hides the other side's polling label, then starts the game.
		/// </summary>
		private void frmSequence_Shown(object sender, EventArgs e)
		{
	        // It can become negative if done on close because it doesn't wait to set width and height to 0         
			if(AppHelper.AppSettings.GameX == 0)
			{
				AppHelper.AppSettings.GameX = 300;
			}
			if(AppHelper.AppSettings.GameY == 0)
			{
				AppHelper.AppSettings.GameY = 100;
			}
			this.Location = new Point(AppHelper.AppSettings.GameX, AppHelper.AppSettings.GameY);


			if (this.AppSettings.IAmPlayer1())
			{
				lblPlayer2Polling.Visible = false;
				lblPlayer1Polling.Text = String.Empty;
			}
			else
			{
				lblPlayer1Polling.Visible = false;
				lblPlayer2Polling.Text = String.Empty;
			}

			btnNewGame_Click(null, null);
		}

		/// <summary>
		/// Saves the window location and asks the polling worker to stop.
		/// </summary>
		private void frmSequence_FormClosing(object sender, FormClosingEventArgs e)
		{
			AppHelper.SaveGameUIForm(this.Location);
			backgroundWorker_Poll.CancelAsync();
		}

		/// <summary>
		/// Disposes the designer components, then the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It positions every control and wires each card label's MouseDown and
		/// drag events. It also turns on progress reporting and cancellation for the polling worker
		/// and hooks the form's Shown and FormClosing handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSequence));
			this.btnMove = new System.Windows.Forms.Button();
			this.lblPlayer1 = new System.Windows.Forms.Label();
			this.lblPlayer2 = new System.Windows.Forms.Label();
			this.lblPlayer1Sequences = new System.Windows.Forms.Label();
			this.cmbRestoreGame = new System.Windows.Forms.ComboBox();
			this.btnNewGame = new System.Windows.Forms.Button();
			this.lblPlayer2Sequences = new System.Windows.Forms.Label();
			this.pnlPlayer1Hand = new System.Windows.Forms.Panel();
			this.lblP1_C7 = new System.Windows.Forms.Label();
			this.lblP1_C6 = new System.Windows.Forms.Label();
			this.lblP1_C5 = new System.Windows.Forms.Label();
			this.lblP1_C4 = new System.Windows.Forms.Label();
			this.lblP1_C3 = new System.Windows.Forms.Label();
			this.lblP1_C2 = new System.Windows.Forms.Label();
			this.lblP1_C1 = new System.Windows.Forms.Label();
			this.pnlPlayer2Hand = new System.Windows.Forms.Panel();
			this.lblP2_C7 = new System.Windows.Forms.Label();
			this.lblP2_C6 = new System.Windows.Forms.Label();
			this.lblP2_C5 = new System.Windows.Forms.Label();
			this.lblP2_C4 = new System.Windows.Forms.Label();
			this.lblP2_C3 = new System.Windows.Forms.Label();
			this.lblP2_C2 = new System.Windows.Forms.Label();
			this.lblP2_C1 = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.backgroundWorker_Poll = new System.ComponentModel.BackgroundWorker();
			this.dgvPlayer1Wins = new System.Windows.Forms.DataGridView();
			this.col1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.col2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.col3 = new System.Windows.Forms.DataGridViewImageColumn();
			this.col4 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dgvPlayer2Wins = new System.Windows.Forms.DataGridView();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
			this.lblPlayer1Wins = new System.Windows.Forms.Label();
			this.lblPlayer2Wins = new System.Windows.Forms.Label();
			this.lblPlayer1Polling = new System.Windows.Forms.Label();
			this.lblPlayer2Polling = new System.Windows.Forms.Label();
			this.pnlPlayer1Token = new System.Windows.Forms.Panel();
			this.pnlPlayer2Token = new System.Windows.Forms.Panel();
			this.pnlPlayer1Hand.SuspendLayout();
			this.pnlPlayer2Hand.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPlayer1Wins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPlayer2Wins)).BeginInit();
			this.SuspendLayout();
			// 
			// btnMove
			// 
			this.btnMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMove.Location = new System.Drawing.Point(281, 577);
			this.btnMove.Name = "btnMove";
			this.btnMove.Size = new System.Drawing.Size(188, 26);
			this.btnMove.TabIndex = 0;
			this.btnMove.Text = "Move";
			this.btnMove.UseVisualStyleBackColor = true;
			this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
			// 
			// lblPlayer1
			// 
			this.lblPlayer1.AutoSize = true;
			this.lblPlayer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1.Location = new System.Drawing.Point(15, 106);
			this.lblPlayer1.Name = "lblPlayer1";
			this.lblPlayer1.Size = new System.Drawing.Size(87, 13);
			this.lblPlayer1.TabIndex = 2;
			this.lblPlayer1.Text = "Player 1 Hand";
			// 
			// lblPlayer2
			// 
			this.lblPlayer2.AutoSize = true;
			this.lblPlayer2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2.Location = new System.Drawing.Point(634, 106);
			this.lblPlayer2.Name = "lblPlayer2";
			this.lblPlayer2.Size = new System.Drawing.Size(87, 13);
			this.lblPlayer2.TabIndex = 3;
			this.lblPlayer2.Text = "Player 2 Hand";
			// 
			// lblPlayer1Sequences
			// 
			this.lblPlayer1Sequences.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPlayer1Sequences.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1Sequences.Location = new System.Drawing.Point(58, 134);
			this.lblPlayer1Sequences.Name = "lblPlayer1Sequences";
			this.lblPlayer1Sequences.Size = new System.Drawing.Size(100, 18);
			this.lblPlayer1Sequences.TabIndex = 19;
			this.lblPlayer1Sequences.Text = "Sequences: 0";
			this.lblPlayer1Sequences.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbRestoreGame
			// 
			this.cmbRestoreGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbRestoreGame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRestoreGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbRestoreGame.FormattingEnabled = true;
			this.cmbRestoreGame.Location = new System.Drawing.Point(543, 581);
			this.cmbRestoreGame.Name = "cmbRestoreGame";
			this.cmbRestoreGame.Size = new System.Drawing.Size(121, 21);
			this.cmbRestoreGame.TabIndex = 1;
			this.cmbRestoreGame.SelectedIndexChanged += new System.EventHandler(this.cmbRestoreGame_SelectedIndexChanged);
			// 
			// btnNewGame
			// 
			this.btnNewGame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnNewGame.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnNewGame.Location = new System.Drawing.Point(670, 577);
			this.btnNewGame.Name = "btnNewGame";
			this.btnNewGame.Size = new System.Drawing.Size(114, 26);
			this.btnNewGame.TabIndex = 2;
			this.btnNewGame.Text = "New Game";
			this.btnNewGame.UseVisualStyleBackColor = true;
			this.btnNewGame.Click += new System.EventHandler(this.btnNewGame_Click);
			// 
			// lblPlayer2Sequences
			// 
			this.lblPlayer2Sequences.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPlayer2Sequences.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2Sequences.Location = new System.Drawing.Point(678, 134);
			this.lblPlayer2Sequences.Name = "lblPlayer2Sequences";
			this.lblPlayer2Sequences.Size = new System.Drawing.Size(100, 18);
			this.lblPlayer2Sequences.TabIndex = 25;
			this.lblPlayer2Sequences.Text = "Sequences: 0";
			this.lblPlayer2Sequences.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlPlayer1Hand
			// 
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C7);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C6);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C5);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C4);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C3);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C2);
			this.pnlPlayer1Hand.Controls.Add(this.lblP1_C1);
			this.pnlPlayer1Hand.Location = new System.Drawing.Point(6, 163);
			this.pnlPlayer1Hand.Name = "pnlPlayer1Hand";
			this.pnlPlayer1Hand.Size = new System.Drawing.Size(182, 265);
			this.pnlPlayer1Hand.TabIndex = 26;
			// 
			// lblP1_C7
			// 
			this.lblP1_C7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C7.Location = new System.Drawing.Point(1, 132);
			this.lblP1_C7.Name = "lblP1_C7";
			this.lblP1_C7.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C7.TabIndex = 17;
			this.lblP1_C7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C7.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C7.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C7.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C6
			// 
			this.lblP1_C6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C6.Location = new System.Drawing.Point(1, 112);
			this.lblP1_C6.Name = "lblP1_C6";
			this.lblP1_C6.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C6.TabIndex = 16;
			this.lblP1_C6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C6.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C6.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C6.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C5
			// 
			this.lblP1_C5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C5.Location = new System.Drawing.Point(1, 92);
			this.lblP1_C5.Name = "lblP1_C5";
			this.lblP1_C5.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C5.TabIndex = 15;
			this.lblP1_C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C5.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C5.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C5.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C4
			// 
			this.lblP1_C4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C4.Location = new System.Drawing.Point(1, 72);
			this.lblP1_C4.Name = "lblP1_C4";
			this.lblP1_C4.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C4.TabIndex = 14;
			this.lblP1_C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C4.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C4.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C4.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C3
			// 
			this.lblP1_C3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C3.Location = new System.Drawing.Point(1, 52);
			this.lblP1_C3.Name = "lblP1_C3";
			this.lblP1_C3.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C3.TabIndex = 13;
			this.lblP1_C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C3.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C3.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C3.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C2
			// 
			this.lblP1_C2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C2.Location = new System.Drawing.Point(1, 32);
			this.lblP1_C2.Name = "lblP1_C2";
			this.lblP1_C2.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C2.TabIndex = 12;
			this.lblP1_C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C2.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C2.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C2.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP1_C1
			// 
			this.lblP1_C1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1_C1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C1.Location = new System.Drawing.Point(1, 12);
			this.lblP1_C1.Name = "lblP1_C1";
			this.lblP1_C1.Size = new System.Drawing.Size(175, 16);
			this.lblP1_C1.TabIndex = 11;
			this.lblP1_C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP1_C1.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP1_C1.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP1_C1.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP1_C1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// pnlPlayer2Hand
			// 
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C7);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C6);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C5);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C4);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C3);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C2);
			this.pnlPlayer2Hand.Controls.Add(this.lblP2_C1);
			this.pnlPlayer2Hand.Location = new System.Drawing.Point(619, 163);
			this.pnlPlayer2Hand.Name = "pnlPlayer2Hand";
			this.pnlPlayer2Hand.Size = new System.Drawing.Size(182, 265);
			this.pnlPlayer2Hand.TabIndex = 27;
			// 
			// lblP2_C7
			// 
			this.lblP2_C7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C7.Location = new System.Drawing.Point(1, 135);
			this.lblP2_C7.Name = "lblP2_C7";
			this.lblP2_C7.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C7.TabIndex = 24;
			this.lblP2_C7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C7.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C7.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C7.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C6
			// 
			this.lblP2_C6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C6.Location = new System.Drawing.Point(1, 115);
			this.lblP2_C6.Name = "lblP2_C6";
			this.lblP2_C6.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C6.TabIndex = 23;
			this.lblP2_C6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C6.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C6.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C6.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C5
			// 
			this.lblP2_C5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C5.Location = new System.Drawing.Point(1, 95);
			this.lblP2_C5.Name = "lblP2_C5";
			this.lblP2_C5.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C5.TabIndex = 22;
			this.lblP2_C5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C5.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C5.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C5.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C4
			// 
			this.lblP2_C4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C4.Location = new System.Drawing.Point(1, 75);
			this.lblP2_C4.Name = "lblP2_C4";
			this.lblP2_C4.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C4.TabIndex = 21;
			this.lblP2_C4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C4.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C4.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C4.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C3
			// 
			this.lblP2_C3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C3.Location = new System.Drawing.Point(1, 55);
			this.lblP2_C3.Name = "lblP2_C3";
			this.lblP2_C3.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C3.TabIndex = 20;
			this.lblP2_C3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C3.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C3.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C3.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C2
			// 
			this.lblP2_C2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C2.Location = new System.Drawing.Point(1, 35);
			this.lblP2_C2.Name = "lblP2_C2";
			this.lblP2_C2.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C2.TabIndex = 19;
			this.lblP2_C2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C2.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C2.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C2.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// lblP2_C1
			// 
			this.lblP2_C1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2_C1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C1.Location = new System.Drawing.Point(1, 15);
			this.lblP2_C1.Name = "lblP2_C1";
			this.lblP2_C1.Size = new System.Drawing.Size(175, 16);
			this.lblP2_C1.TabIndex = 18;
			this.lblP2_C1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblP2_C1.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragDrop);
			this.lblP2_C1.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragEnter);
			this.lblP2_C1.DragOver += new System.Windows.Forms.DragEventHandler(this.DgvBoard_DragOver);
			this.lblP2_C1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Label_MouseDown);
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsStatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 611);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(805, 22);
			this.statusStrip1.TabIndex = 28;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsStatusLabel
			// 
			this.tsStatusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.tsStatusLabel.Name = "tsStatusLabel";
			this.tsStatusLabel.Size = new System.Drawing.Size(41, 17);
			this.tsStatusLabel.Text = "Ready";
			// 
			// backgroundWorker_Poll
			// 
			this.backgroundWorker_Poll.WorkerReportsProgress = true;
			this.backgroundWorker_Poll.WorkerSupportsCancellation = true;
			this.backgroundWorker_Poll.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Poll_DoWork);
			this.backgroundWorker_Poll.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Poll_ProgressChanged);
			this.backgroundWorker_Poll.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Poll_RunWorkerCompleted);
			// 
			// dgvPlayer1Wins
			// 
			this.dgvPlayer1Wins.AllowUserToAddRows = false;
			this.dgvPlayer1Wins.AllowUserToDeleteRows = false;
			this.dgvPlayer1Wins.ColumnHeadersHeight = 50;
			this.dgvPlayer1Wins.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvPlayer1Wins.ColumnHeadersVisible = false;
			this.dgvPlayer1Wins.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.col1,
			this.col2,
			this.col3,
			this.col4});
			this.dgvPlayer1Wins.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvPlayer1Wins.Location = new System.Drawing.Point(9, 454);
			this.dgvPlayer1Wins.Margin = new System.Windows.Forms.Padding(0);
			this.dgvPlayer1Wins.Name = "dgvPlayer1Wins";
			this.dgvPlayer1Wins.ReadOnly = true;
			this.dgvPlayer1Wins.RowHeadersVisible = false;
			this.dgvPlayer1Wins.RowHeadersWidth = 44;
			this.dgvPlayer1Wins.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvPlayer1Wins.RowTemplate.Height = 50;
			this.dgvPlayer1Wins.RowTemplate.ReadOnly = true;
			this.dgvPlayer1Wins.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvPlayer1Wins.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvPlayer1Wins.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvPlayer1Wins.ShowCellToolTips = false;
			this.dgvPlayer1Wins.Size = new System.Drawing.Size(176, 44);
			this.dgvPlayer1Wins.TabIndex = 29;
			// 
			// col1
			// 
			this.col1.HeaderText = "Win1";
			this.col1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.col1.MinimumWidth = 44;
			this.col1.Name = "col1";
			this.col1.ReadOnly = true;
			this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col1.Width = 50;
			// 
			// col2
			// 
			this.col2.HeaderText = "Win2";
			this.col2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.col2.MinimumWidth = 44;
			this.col2.Name = "col2";
			this.col2.ReadOnly = true;
			this.col2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col2.Width = 44;
			// 
			// col3
			// 
			this.col3.HeaderText = "win3";
			this.col3.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.col3.MinimumWidth = 44;
			this.col3.Name = "col3";
			this.col3.ReadOnly = true;
			this.col3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col3.Width = 44;
			// 
			// col4
			// 
			this.col4.HeaderText = "win4";
			this.col4.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.col4.MinimumWidth = 44;
			this.col4.Name = "col4";
			this.col4.ReadOnly = true;
			this.col4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col4.Width = 50;
			// 
			// dgvPlayer2Wins
			// 
			this.dgvPlayer2Wins.AllowUserToAddRows = false;
			this.dgvPlayer2Wins.AllowUserToDeleteRows = false;
			this.dgvPlayer2Wins.ColumnHeadersHeight = 50;
			this.dgvPlayer2Wins.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvPlayer2Wins.ColumnHeadersVisible = false;
			this.dgvPlayer2Wins.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewImageColumn1,
			this.dataGridViewImageColumn2,
			this.dataGridViewImageColumn3,
			this.dataGridViewImageColumn4});
			this.dgvPlayer2Wins.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvPlayer2Wins.Location = new System.Drawing.Point(619, 454);
			this.dgvPlayer2Wins.Margin = new System.Windows.Forms.Padding(0);
			this.dgvPlayer2Wins.Name = "dgvPlayer2Wins";
			this.dgvPlayer2Wins.ReadOnly = true;
			this.dgvPlayer2Wins.RowHeadersVisible = false;
			this.dgvPlayer2Wins.RowHeadersWidth = 44;
			this.dgvPlayer2Wins.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvPlayer2Wins.RowTemplate.Height = 50;
			this.dgvPlayer2Wins.RowTemplate.ReadOnly = true;
			this.dgvPlayer2Wins.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvPlayer2Wins.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.dgvPlayer2Wins.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvPlayer2Wins.ShowCellToolTips = false;
			this.dgvPlayer2Wins.Size = new System.Drawing.Size(176, 44);
			this.dgvPlayer2Wins.TabIndex = 30;
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.HeaderText = "Win1";
			this.dataGridViewImageColumn1.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.dataGridViewImageColumn1.MinimumWidth = 44;
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.ReadOnly = true;
			this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn1.Width = 50;
			// 
			// dataGridViewImageColumn2
			// 
			this.dataGridViewImageColumn2.HeaderText = "Win2";
			this.dataGridViewImageColumn2.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.dataGridViewImageColumn2.MinimumWidth = 44;
			this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			this.dataGridViewImageColumn2.ReadOnly = true;
			this.dataGridViewImageColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn2.Width = 44;
			// 
			// dataGridViewImageColumn3
			// 
			this.dataGridViewImageColumn3.HeaderText = "win3";
			this.dataGridViewImageColumn3.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.dataGridViewImageColumn3.MinimumWidth = 44;
			this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
			this.dataGridViewImageColumn3.ReadOnly = true;
			this.dataGridViewImageColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn3.Width = 44;
			// 
			// dataGridViewImageColumn4
			// 
			this.dataGridViewImageColumn4.HeaderText = "win4";
			this.dataGridViewImageColumn4.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
			this.dataGridViewImageColumn4.MinimumWidth = 44;
			this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
			this.dataGridViewImageColumn4.ReadOnly = true;
			this.dataGridViewImageColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewImageColumn4.Width = 50;
			// 
			// lblPlayer1Wins
			// 
			this.lblPlayer1Wins.AutoSize = true;
			this.lblPlayer1Wins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1Wins.Location = new System.Drawing.Point(7, 439);
			this.lblPlayer1Wins.Name = "lblPlayer1Wins";
			this.lblPlayer1Wins.Size = new System.Drawing.Size(35, 13);
			this.lblPlayer1Wins.TabIndex = 31;
			this.lblPlayer1Wins.Text = "Wins";
			// 
			// lblPlayer2Wins
			// 
			this.lblPlayer2Wins.AutoSize = true;
			this.lblPlayer2Wins.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2Wins.Location = new System.Drawing.Point(618, 439);
			this.lblPlayer2Wins.Name = "lblPlayer2Wins";
			this.lblPlayer2Wins.Size = new System.Drawing.Size(35, 13);
			this.lblPlayer2Wins.TabIndex = 32;
			this.lblPlayer2Wins.Text = "Wins";
			// 
			// lblPlayer1Polling
			// 
			this.lblPlayer1Polling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPlayer1Polling.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer1Polling.Location = new System.Drawing.Point(10, 509);
			this.lblPlayer1Polling.Name = "lblPlayer1Polling";
			this.lblPlayer1Polling.Size = new System.Drawing.Size(100, 18);
			this.lblPlayer1Polling.TabIndex = 33;
			this.lblPlayer1Polling.Text = "**********";
			this.lblPlayer1Polling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPlayer2Polling
			// 
			this.lblPlayer2Polling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblPlayer2Polling.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPlayer2Polling.Location = new System.Drawing.Point(619, 509);
			this.lblPlayer2Polling.Name = "lblPlayer2Polling";
			this.lblPlayer2Polling.Size = new System.Drawing.Size(100, 18);
			this.lblPlayer2Polling.TabIndex = 34;
			this.lblPlayer2Polling.Text = "**********";
			this.lblPlayer2Polling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlPlayer1Token
			// 
			this.pnlPlayer1Token.BackgroundImage = global::SequencePlay.Properties.Resources.tokengreen;
			this.pnlPlayer1Token.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlPlayer1Token.Location = new System.Drawing.Point(18, 128);
			this.pnlPlayer1Token.Margin = new System.Windows.Forms.Padding(0);
			this.pnlPlayer1Token.Name = "pnlPlayer1Token";
			this.pnlPlayer1Token.Size = new System.Drawing.Size(35, 32);
			this.pnlPlayer1Token.TabIndex = 35;
			// 
			// pnlPlayer2Token
			// 
			this.pnlPlayer2Token.BackgroundImage = global::SequencePlay.Properties.Resources.tokenblue;
			this.pnlPlayer2Token.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pnlPlayer2Token.Location = new System.Drawing.Point(637, 128);
			this.pnlPlayer2Token.Margin = new System.Windows.Forms.Padding(0);
			this.pnlPlayer2Token.Name = "pnlPlayer2Token";
			this.pnlPlayer2Token.Size = new System.Drawing.Size(35, 32);
			this.pnlPlayer2Token.TabIndex = 36;
			// 
			// frmSequence
			// 
			this.AcceptButton = this.btnMove;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(805, 633);
			this.Controls.Add(this.pnlPlayer2Token);
			this.Controls.Add(this.pnlPlayer1Token);
			this.Controls.Add(this.lblPlayer2Polling);
			this.Controls.Add(this.lblPlayer1Polling);
			this.Controls.Add(this.lblPlayer2Wins);
			this.Controls.Add(this.lblPlayer1Wins);
			this.Controls.Add(this.dgvPlayer2Wins);
			this.Controls.Add(this.dgvPlayer1Wins);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.lblPlayer2Sequences);
			this.Controls.Add(this.btnNewGame);
			this.Controls.Add(this.cmbRestoreGame);
			this.Controls.Add(this.lblPlayer1Sequences);
			this.Controls.Add(this.lblPlayer2);
			this.Controls.Add(this.lblPlayer1);
			this.Controls.Add(this.btnMove);
			this.Controls.Add(this.pnlPlayer1Hand);
			this.Controls.Add(this.pnlPlayer2Hand);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmSequence";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "S E Q U E N C E";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSequence_FormClosing);
			this.Shown += new System.EventHandler(this.frmSequence_Shown);
			this.pnlPlayer1Hand.ResumeLayout(false);
			this.pnlPlayer2Hand.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvPlayer1Wins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPlayer2Wins)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
